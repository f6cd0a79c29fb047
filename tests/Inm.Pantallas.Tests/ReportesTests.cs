/*
 * Runs the report and listing screens end to end inside Pantalla.Ejecutar, after logging in as
 * ADMIN, and checks what they produce against the seeded data. Controls are filled and handlers
 * pressed by name, through Pantalla helpers or through reflection on private members. Each run
 * returns a Vistos whose Mensajes and Reportes the asserts read after the screens close. Propios
 * drops the update-check notices from the messages. ExportarSobreArchivoBloqueado drives the Excel
 * export into a locked file, so both export tests compare the screen's last message with the
 * operating system's own error text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;
using static Inm.Pantallas.Tests.Pantalla;

namespace Inm.Pantallas.Tests
{
    /// <summary>Report screens of part 013: each fills its report from the server stand-in (seed.json)
    /// and hands it to the Crystal Reports stand-in, whose listing the preview shows.</summary>
    [Collection("Servidor")]
    public class ReportesTests
    {
        /// <summary>The screens' own messages: without the notices of the login's update check (Secure's idle timer
        /// reads the update listing once a screen has run a few seconds, and the desktop folder by the installed UI
        /// language, which a test run under LANG=C lacks).</summary>
        static string[] Propios(Vistos vistos)
        {
            // The filter keeps the messages' order. The second test is exact, trailing space
            // included, so a message that differs only in spacing still counts as the screen's
            // own.
            return vistos.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure") && m != "Idioma no registrado ").ToArray();
        }

        [Fact]
        public void ListaTramiteAgencia_CadaReporteDelMenuHallaLosTramitesDeSuClase()
        {
            // As the Procesos menu entries open it: the kind of procedure, then Show.
            var clases = new[] { 67, 97, 36, 110, 111, 117, 122, 64, 95 };
            var hallados = new System.Collections.Generic.List<string>();
            // Everything that opens screens runs inside this action. The messages and report
            // listings it produced come back in the returned Vistos.
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                // Each test logs in first, inside the action, so the screens it opens find a
                // session.
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Each screen is disposed by its using before the next kind opens, so every kind
                // starts from a new form.
                foreach (int clase in clases)
                    using (var frm = new FrmListaTramiteAgencia())
                    {
                        // Set before Show, so the screen already has its kind when it first loads
                        // and lays out.
                        frm.nIdTipoTramite = clase;
                        frm.Show();
                        Pantalla.Control<DateTimePicker>(frm, "dtpDesde").Value = new DateTime(2024, 8, 1);
                        Pantalla.Control<DateTimePicker>(frm, "dtpHasta").Value = new DateTime(2024, 8, 31);
                        // Pantalla.Pulsar calls the named handler directly, so the search runs
                        // without a real click.
                        Pantalla.Pulsar(frm, "cmdBuscar_Click");
                        var grid = Pantalla.Control<DataGridView>(frm, "DgTramite");
                        // Every row must be bound to a Tramite, or the cast throws. The rows'
                        // numbers are joined with commas, so a screen that lists two procedures
                        // gives one entry such as "A,B", and one that lists none gives an empty
                        // string.
                        hallados.Add(string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => ((Tramite)r.DataBoundItem).NumeroTramite)));
                    }
            });
            // Expected entries are "LM2400002" plus the index padded to two digits: i = 1 gives
            // "LM240000201" and i = 9 gives "LM240000209". So each of the nine kinds must list
            // exactly one procedure, and no two kinds may share one.
            Assert.Equal(Enumerable.Range(1, 9).Select(i => "LM2400002" + i.ToString("00")), hallados);
            // No message may be left after filtering, not even a refusal from the search.
            Assert.Empty(Propios(vistos));
        }

        [Fact]
        public void ReporteEtapaTramite_ElReporteLlevaLosTramitesDeLaEtapaElegida()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Abrir opens the screen by its type name, as written here with its namespace
                // part.
                using (Form frm = Abrir("ReportesForm.FrmReporteEtapaTramite"))
                {
                    frm.Show();
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 8, 1);
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 8, 31);
                    // Neither a user nor "all users": the screen's own refusal.
                    Pantalla.Control<ComboBox>(frm, "ctlUsuario").SelectedIndex = -1;
                    // This first press must be refused. It may only show its message, because the
                    // single-report assert below leaves room for just one report.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    Pantalla.Control<CheckBox>(frm, "ctlTodosUsr").Checked = true;
                    // Data update with document issue, its first stage (EVALUACION), started.
                    Pantalla.Control<ComboBox>(frm, "ctlTipoTramite").SelectedValue = 111;
                    // Now that all users are checked and a kind is chosen, this press gives the
                    // one report checked below.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                }
            });
            // Only the refusal appears. The accepted second press adds no message of its own.
            Assert.Equal(new[] { "Seleccione un usuario." }, Propios(vistos));
            // Assert.Single fails on zero or on two reports and returns the listing text for the
            // Contains checks.
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"RptEtapaTramiteInmAct\"", reporte);
            Assert.Contains("\"EtapaTramite\": \"EVALUACION - INICIADO\"", reporte);
            // The range text is built from the two pickers: 1 Aug 2024 and 31 Aug 2024 become
            // "01/08/2024 Al 31/08/2024".
            Assert.Contains("\"RangoFechas\": \"01/08/2024 Al 31/08/2024\"", reporte);
            Assert.Contains("{\"sNumeroTramite\": \"LM240000205\", \"sSiglaTipoTramite\": \"ADE\", \"sNombres\": \"LI\", \"sPaterno\": \"WANG\"", reporte);
        }

        /// <summary>A report screen's ExportaExcel (as the preview's Excel button asks it) for the rows given, saved
        /// over a file open elsewhere (kept locked here): the error the write gives, and the screen's messages.</summary>
        static string[] ExportarSobreArchivoBloqueado(string pantalla, object filas, out string error)
        {
            // GetTempFileName creates the empty file, so the path exists and can be opened and
            // locked below.
            string destino = System.IO.Path.GetTempFileName();
            Vistos vistos;
            // FileShare.None makes every other open of the file fail until this stream is
            // disposed, and the export runs wholly inside it.
            using (new System.IO.FileStream(destino, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
            {
                // The text of the error is taken from the system rather than written down, because
                // it depends on the platform and its language. Assert.Throws also proves the lock
                // holds before the screen tries.
                error = Assert.Throws<System.IO.IOException>(() => new System.IO.FileStream(destino, System.IO.FileMode.Create)).Message;
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    using (Form frm = Abrir(pantalla))
                    {
                        frm.Show();
                        // ExportaExcel is private, so it is called by reflection with the rows as
                        // its one argument. The wrapper exception is unpacked and rethrown with
                        // its own stack, so a failure shows the screen's exception rather than
                        // TargetInvocationException.
                        try { frm.GetType().GetMethod("ExportaExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new[] { filas }); }
                        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    }
                }, DialogResult.Yes, f =>
                {
                    // The save dialog: the file's name typed and Save pressed (posted, so that the box asking to
                    // replace the file is answered Yes).
                    object dialogo = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = destino;
                    // These private field names must match the Windows Forms build the tests run
                    // on. If one is missing, GetField returns null and the handler throws.
                    f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick));
                });
            }
            // The file is deleted only after the using has released the lock.
            System.IO.File.Delete(destino);
            // The screen's messages are returned filtered, in the order shown.
            return Propios(vistos);
        }

        [Fact]
        public void ReporteEtapaTramite_ExcelQueNoSePuedeEscribir_DaElError()
        {
            string error;
            string[] mensajes = ExportarSobreArchivoBloqueado("ReportesForm.FrmReporteEtapaTramite",
                new System.Collections.Generic.List<EtapaTramiteInm> { new EtapaTramiteInm { NumeroTramite = "LM240000205", sPaterno = "WANG", sNombres = "LI" } }, out error);
            // The first message is the screen's notice before it writes. Messages in between are
            // not checked.
            Assert.Equal("Se exportarán sus datos a Excel, por favor espere", mensajes.First());
            // The last message must equal the captured text, so the screen shows the write error
            // word for word.
            Assert.Equal(error, mensajes.Last());
        }

        [Fact]
        public void ReporteSolicitudVulnerable_ExcelQueNoSePuedeEscribir_DaElError()
        {
            string error;
            string[] mensajes = ExportarSobreArchivoBloqueado("ReportesForm.FrmReporteSolicitudVulnerableV2",
                new System.Collections.Generic.List<SolicitudVulnerable> { new SolicitudVulnerable { sNombres = "LI", sApellidoPaterno = "WANG" } }, out error);
            Assert.Equal("Se exportarán sus datos a Excel, por favor espere", mensajes.First());
            Assert.Equal(error, mensajes.Last());
        }

        [Fact]
        public void ReporteEtapaTramite_AlCargarLosTiposNoCambiaElMaestroDeTipos()
        {
            string antes = null, despues = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Globales.TipoTramiteMaestro is shared by every screen of the run, so entry 111
                // is read before the screen opens.
                antes = Globales.TipoTramiteMaestro[111].Descripcion;
                using (Form frm = Abrir("ReportesForm.FrmReporteEtapaTramite"))
                    frm.Show();
                despues = Globales.TipoTramiteMaestro[111].Descripcion;
            });
            // Opening the screen must leave the shared entry's description as it was. Screens
            // opened later read the same object.
            Assert.Equal(antes, despues);
        }

        [Fact]
        public void VerificacionAntecedentes_LaConsultaHallaLaVerificacionSuReporteLaLlevaYSeObserva()
        {
            string tiempoReal = null;
            VerificacionAntecedentesInm leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmConsultaVerificaAntecRealizadas"))
                {
                    frm.Show();
                    Pantalla.Control<DateTimePicker>(frm, "dpFecIncial").Value = new DateTime(2024, 5, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dpFecFinal").Value = new DateTime(2024, 5, 31);
                    Pantalla.Pulsar(frm, "btnBuscarTramiteFecha_Click");
                    Application.DoEvents();   // the first row becomes current: its case is the report's
                    // This press builds the report for the row made current above. It is the one
                    // report asserted below.
                    Pantalla.Pulsar(frm, "cmdVerDetalleConsulta_Click");
                    // Observing the check: remarks are required, then it is confirmed and stored.
                    Pantalla.Control<TextBox>(frm, "txtObservaciones").Text = "";
                    // With empty remarks the screen refuses. That message comes first in the
                    // expected list.
                    Pantalla.Pulsar(frm, "cmdObservar_Click");
                    Pantalla.Control<TextBox>(frm, "txtObservaciones").Text = "HOMONIMIA POR REVISAR";
                    // With remarks it asks to confirm. The DialogResult.Yes passed to Ejecutar
                    // answers that box, so the observation is stored and the saved message
                    // follows.
                    Pantalla.Pulsar(frm, "cmdObservar_Click");
                    // Without an office the search is refused with the screen's own message.
                    Pantalla.Control<Control>(frm, "ctlCodDependencia").Text = "";
                    // This press is refused. It adds the last expected message and no rows or
                    // report.
                    Pantalla.Pulsar(frm, "btnBuscarTramiteFecha_Click");
                }
                // Read back through the remote service after the screen is disposed, so the
                // asserts see what was stored, not what the form holds.
                leida = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado("LM240000101");
                using (Form frm = Abrir("FrmConsultaTiempoRealAntecedentes"))
                {
                    frm.Show();
                    Pantalla.Control<DateTimePicker>(frm, "dpFecIncial").Value = new DateTime(2024, 5, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dpFecFinal").Value = new DateTime(2024, 5, 31);
                    Pantalla.Pulsar(frm, "btnBuscarTramiteFecha_Click");
                    // Single requires exactly one procedure consulted in May 2024. None or several
                    // throws.
                    DataGridViewRow fila = Pantalla.Control<DataGridView>(frm, "dgwTramitesConsultados").Rows.Cast<DataGridViewRow>().Single();
                    // Cells 0 and 4 are joined with a space, giving "LM240000101 PEREZ" for the
                    // seeded row.
                    tiempoReal = fila.Cells[0].Value + " " + fila.Cells[4].Value;
                }
            }, DialogResult.Yes);
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"RptAntecedentes\"", reporte);
            Assert.Contains("\"sEstadoVerificacion_VA\": \"SIN ANTECEDENTES\"", reporte);
            Assert.Contains("\"sNumeroTramite_VA\": \"LM240000101\"", reporte);
            Assert.Contains("\"sApepat_JU\": \"PEREZ\"", reporte);
            // The confirmation text is compared verbatim, including the space and dot before the
            // line break.
            Assert.Equal(new[] { "El campo observaciones es requerido, ingrese un texto.",
                "Se procederá a registrar la consulta como .\nVERIFICACIÓN OBSERVADA\n¿Desea continuar?", "Se grabaron los datos correctamente.",
                "Ingrese la Dependencia a Consultar" }, Propios(vistos));
            // The stored state and remarks prove the confirmed observation reached the service.
            Assert.Equal(3, leida.nIdEstadoVerificacion);   // observed
            Assert.Equal("HOMONIMIA POR REVISAR", leida.sObservaciones);
            Assert.Equal("LM240000101 PEREZ", tiempoReal);
        }

        [Fact]
        public void ReporteSolicitudVulnerable_ElReporteLlevaLasSolicitudesPendientes()
        {
            string dependencia = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("ReportesForm.FrmReporteSolicitudVulnerableV2"))
                {
                    frm.Show();
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 5, 1);
                    // More than the 30 days a query may span: the screen's own refusal.
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 5, 31);
                    // This first press must only give the range message. The one report comes from
                    // the next press.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 5, 20);
                    // From 1 to 20 May fits the limit, so this press gives the single report.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    // An unknown dependency code: the screen says so.
                    Control codigo = Pantalla.Control<Control>(frm, "ctlCodDependencia");
                    codigo.Text = "ZZZ";
                    // Setting Text does not raise Validating, which fires on losing focus, so the
                    // handler is called directly with a new CancelEventArgs.
                    frm.GetType().GetMethod("ctlCodDependencia_Validating", Privado).Invoke(frm, new object[] { codigo, new System.ComponentModel.CancelEventArgs() });
                    // The screen writes its complaint into the name field instead of a message
                    // box. That is why only the range message is expected.
                    dependencia = Pantalla.Control<Control>(frm, "ctlDependencia").Text;
                }
            });
            Assert.Equal("Código de Dependencia Incorrecto", dependencia);
            Assert.Equal(new[] { "Se excedió el rango de dias permitidos para la consulta." }, Propios(vistos));
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"RptSolicitudVulnerableV2\"", reporte);
            // Only one pending request falls in 1–20 May: SV240000001, dated 12/05/2024.
            Assert.Contains("\"Total\": \"1\"", reporte);
            Assert.Contains("{\"sNumeroSolicitud\": \"SV240000001\", \"sFechaSolicitud\": \"12/05/2024\", \"sDependencia\": \"LIMA\"", reporte);
            Assert.Contains("\"sPaterno\": \"RODRIGUEZ\"", reporte);
        }

        /// <summary>
        /// Flags for private instance members, used with GetMethod and GetField on the screens.
        /// </summary>
        static readonly BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void ListasPorFechas_CadaReporteHallaSusFilas_YLosQueImprimenLlevanLasFilasAlReporte()
        {
            // Thirteen screens, all read through FrmListaPorFechas below. A screen not derived
            // from it makes GetValue throw and fails the test.
            var pantallas = new[] { "FrmEstadisticaAtencion", "ReportesForm.FrmReporteTramitesInm", "ReportesForm.FrmReporteImpresionTramWebCE",
                "FrmTramitesIRCE_Archivo", "FrmConsultaTramitesObservados", "ReportesForm.FrmReporteSubsanacionAtencPolicial", "FrmRecaudacionPagos",
                "ReportesForm.FrmReporteLiberarRecibo", "FrmListarTramiteSubsanadosAgenciaDigital", "FrmListarTramiteObservadoDnv",
                "FrmListarTramiteRevertidos", "FrmConsultaCanResidencia", "FrmFraccioReporte" };
            var vacias = new System.Collections.Generic.List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                foreach (string pantalla in pantallas)
                    using (Form frm = Abrir(pantalla))
                    {
                        // xTipo is set before Show, as with the kind in the first test.
                        if (frm is FrmListarTramiteObservadoDnv) ((FrmListarTramiteObservadoDnv)frm).xTipo = 1;
                        frm.Show();
                        // The pickers, grid and buttons are private to FrmListaPorFechas. GetField
                        // on a derived type does not return a base class's private fields, so the
                        // base type is asked and the screen passed as the instance.
                        var desde = (DateTimePicker)typeof(FrmListaPorFechas).GetField("dtpDesde", Privado).GetValue(frm);
                        var hasta = (DateTimePicker)typeof(FrmListaPorFechas).GetField("dtpHasta", Privado).GetValue(frm);
                        desde.Value = new DateTime(2024, 5, 1);
                        // One range, 1 May to 31 August 2024, for every screen. Each must find at
                        // least one seeded row in it.
                        hasta.Value = new DateTime(2024, 8, 31);
                        // The handler is invoked with the screen as sender and empty args, as a
                        // click would pass them.
                        typeof(FrmListaPorFechas).GetMethod("btnBuscar_Click", Privado).Invoke(frm, new object[] { frm, EventArgs.Empty });
                        // Screens with no rows are collected rather than asserted at once, so one
                        // failure names every empty screen.
                        if (((DataGridView)typeof(FrmListaPorFechas).GetField("dgvDatos", Privado).GetValue(frm)).Rows.Count == 0) vacias.Add(pantalla);
                        // Only screens whose print button is visible print. The count below
                        // requires exactly two of them.
                        if (((Button)typeof(FrmListaPorFechas).GetField("btnImprimir", Privado).GetValue(frm)).Visible)
                            typeof(FrmListaPorFechas).GetMethod("btnImprimir_Click", Privado).Invoke(frm, new object[] { frm, EventArgs.Empty });
                        // Only this screen gets the reversed range, so the warning is expected
                        // once in the messages.
                        if (pantalla == "FrmRecaudacionPagos")
                        {
                            // A range that ends before it starts: the screens' own warning.
                            desde.Value = new DateTime(2024, 9, 1);
                            // Start 1 Sep is after end 31 Aug. The search must warn, not list or
                            // print.
                            typeof(FrmListaPorFechas).GetMethod("btnBuscar_Click", Privado).Invoke(frm, new object[] { frm, EventArgs.Empty });
                        }
                    }
            });
            Assert.Empty(vacias);
            Assert.Equal(new[] { "La fecha inicial no puede ser mayor a la fecha final." }, Propios(vistos));
            // The reports come in list order, so the first printing screen's listing is
            // Reportes[0] and the second's is Reportes[1].
            Assert.Equal(2, vistos.Reportes.Count);
            Assert.Contains("\"report\": \"RptReporteAtencionTramInm_Exo\"", vistos.Reportes[0]);
            Assert.Contains("{\"NumeroTramite\": \"LM240000101\", \"IdTipoTramite\": \"1\", \"SiglaTramite\": null, \"DescripcionTipoTramite\": \"CAMBIO DE CALIDAD MIGRATORIA\"", vistos.Reportes[0]);
            Assert.Contains("\"report\": \"rptTramitesIRCE\"", vistos.Reportes[1]);
            // the count it prints is the rows it lists (every seeded procedure of those dates)
            int filas = System.Text.RegularExpressions.Regex.Matches(vistos.Reportes[1], "\"NumeroTramite\": ").Count;
            Assert.Contains("\"cantidadExpedientes\": \"" + filas + "\"", vistos.Reportes[1]);
            // The dates are printed as dd/MM/yyyy.
            Assert.Contains("\"FechaTramite\": \"05/08/2024\"", vistos.Reportes[1]);
            Assert.Contains("\"NumeroTramite\": \"LM240000205\", \"IdEtapaActual\": \"17\", \"ApellidoPaterno\": \"WANG\"", vistos.Reportes[1]);
        }

        [Fact]
        public void EstadisticaEvaluadores_ElReporteLlevaLosExpedientesAsignadosEnLaEtapa()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the reviewers' screen opens it; the procedure types come from TRAM_REPOR_REVI_INM.
                using (Form frm = Abrir("ReportesForm.FrmEstadisticaEvaluadores"))
                {
                    frm.Show();
                    // SelectedValue picks by the bound value, not by position.
                    Pantalla.Control<ComboBox>(frm, "CboEtapa").SelectedValue = 17;
                    Pantalla.Control<CheckBox>(frm, "chkBoxUsuarioT").Checked = true;
                    Pantalla.Control<ComboBox>(frm, "cmbEstadoTram7").SelectedIndex = 1;   // P - PENDIENTES
                    Pantalla.Control<DateTimePicker>(frm, "ctlDesde").Value = new DateTime(2024, 7, 1);
                    Pantalla.Control<DateTimePicker>(frm, "ctlHasta").Value = new DateTime(2024, 7, 31);
                    // The first tab's accept gives Reportes[0].
                    Pantalla.Pulsar(frm, "cmdAceptar_Click_1");
                    // The second tab: the stage's procedures of every office, started, pending.
                    Pantalla.Control<CheckBox>(frm, "ctlDependenciaTodos").Checked = true;
                    Pantalla.Control<CheckBox>(frm, "chkBoxUsuarioT2").Checked = true;
                    Pantalla.Control<ComboBox>(frm, "CboEtapa2").SelectedValue = 17;
                    Pantalla.Control<ComboBox>(frm, "CboEstadoEtapa").SelectedIndex = 1;   // I - INICIADO
                    Pantalla.Control<ComboBox>(frm, "cmbEsTram2").SelectedIndex = 1;       // P - PENDIENTES
                    Pantalla.Control<DateTimePicker>(frm, "dtDesde2").Value = new DateTime(2024, 7, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dtHasta2").Value = new DateTime(2024, 7, 31);
                    // The second tab's button gives Reportes[1], after the first tab's report.
                    Pantalla.Pulsar(frm, "cmdVER2_Click");
                }
            });
            // Two presses give two reports. A refusal on either tab would leave fewer.
            Assert.Equal(2, vistos.Reportes.Count);
            string reporte = vistos.Reportes[0];
            Assert.Contains("\"report\": \"rptEstadisticaExpRevisor\"", reporte);
            Assert.Contains("\"NombreTramite\": \"PRORROGA DE RESIDENCIA\"", reporte);
            // A procedure with no scheduled date prints dashes in that field, not a blank.
            Assert.Contains("\"Tramite\": \"LM240000103\", \"dFechaProgram\": \"------------\", \"sEstado\": \"INICIADO\"", reporte);
            Assert.Contains("\"sEstadoActual\": \"PENDIENTE\"", reporte);
            Assert.Contains("\"sNombrePersona\": \"MARIA RODRIGUEZ SILVA\"", reporte);
            Assert.Contains("\"report\": \"rptListadoExpRevisorTram\"", vistos.Reportes[1]);
            Assert.Contains("\"sEtapaDescripcion\": \"EVALUACION - I\", \"sNombreOperador\": null, \"sNombreBeneficiario\": \"MARIA RODRIGUEZ SILVA\"", vistos.Reportes[1]);
            Assert.Contains("\"Tramite\": \"LM240000103\"", vistos.Reportes[1]);
        }

        [Fact]
        public void ReporteNotificacion_ListaLasNotificacionesDelTramite()
        {
            string fila = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the file viewer opens it: the procedure and its current stage.
                using (var frm = new Torbeto.Sim.Interfaz.Inm.ReportesForm.FrmReporteNotificacion("LM240000209", 21))
                {
                    frm.Show();
                    // Single requires the procedure to have exactly one notification.
                    DataGridViewRow r = Pantalla.Control<DataGridView>(frm, "dgvDatos").Rows.Cast<DataGridViewRow>().Single();
                    // Cells 0 and 2 are the notice number and its text, joined with a space.
                    fila = r.Cells[0].Value + " " + r.Cells[2].Value;
                }
            });
            Assert.Equal("000045-2024 PRESENTAR FOTOGRAFIA ACTUALIZADA", fila);
        }
    }
}
