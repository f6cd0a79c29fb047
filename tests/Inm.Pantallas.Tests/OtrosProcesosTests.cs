/*
 * Drives procedure screens through their own event handlers inside Pantalla.Ejecutar, logging in
 * first, then reads the results back through Globales.ServicioRemoto to check what was stored.
 * Each test copies what it needs into locals captured by the lambda and asserts after Ejecutar
 * returns. The DialogResult argument answers the screens' confirmation boxes, so each "continue?"
 * question is followed by the work it guards. The optional form callback works any dialog a screen
 * opens modally, such as a case search, a file picker or a resolution viewer. Procesar replays the
 * search-then-process sequence the process screens share, and Propios trims the recorded messages
 * to the screen's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;
using static Inm.Pantallas.Tests.Pantalla;

namespace Inm.Pantallas.Tests
{
    /// <summary>Other procedure screens of part 013 (duplicates, permits, transfer of stamps, notices, letters, the
    /// real-time background check), on the server stand-in (stubs/SimServer, seeded from seed.json).</summary>
    [Collection("Servidor")]
    public class OtrosProcesosTests
    {
        /// <summary>The screen's own messages, without the login's update-check notices.</summary>
        static string[] Propios(Vistos vistos)
        {
            // Removes only the connection-failure notices and the unregistered-language notice and
            // keeps the order, so any other message, an unexpected error included, still reaches
            // the comparison and fails it.
            return vistos.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure") && m != "Idioma no registrado ").ToArray();
        }

        /// <summary>A process screen (FrmTramiteProceso) finds the case typed and does its work, by its own handlers.</summary>
        static void Procesar(Form frm, string numeroTramite, Action antes = null)
        {
            // Show comes first so the form's Load runs and its controls are ready before the
            // number is typed into them.
            frm.Show();
            frm.Controls["txtNumeroTramite"].Text = numeroTramite;
            // The search must run before processing, because it loads the case the process handler
            // then works on.
            Pulsar(frm, "btnBuscar_Click");
            // The hook runs after the case is loaded and before processing, so a test can fill
            // fields the loaded case enables, as the stamp transfer does with the new passport.
            if (antes != null) antes();
            Pulsar(frm, "btnProcesar_Click");
        }

        [Fact]
        public void DuplicadoYPermiso_AbiertosDelMenu_ApruebanLaEtapaAbiertaDelTramite()
        {
            // Filled inside the screen session and compared only after Ejecutar returns.
            var estados = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmDuplicadoCPTP")) Procesar(frm, "LM240907001");
                using (Form frm = Abrir("FrmTramViajePermisoCPP")) Procesar(frm, "LM240907002");
                // Single throws if a case has no stage or more than one, so this also proves
                // processing added no extra stage.
                foreach (string n in new[] { "LM240907001", "LM240907002" })
                    estados.Add(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(n).Single().Estado);
            }, DialogResult.Yes);
            // Both stages end in state F, the same state the other tests expect once a stage is
            // finished.
            Assert.Equal(new[] { "F", "F" }, estados);
            // One confirmation and one success message per screen, in the order the two screens
            // ran.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240907001?", "Proceso realizado.",
                "¿Desea continuar con el trámite LM240907002?", "Proceso realizado." }, Propios(vistos));
        }

        [Fact]
        public void TrasladoSellos_ResidenteYTurista_GrabanElPasaporteNuevoDelTramite()
        {
            TramiteInm residente = null, turista = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The new passport is typed in the hook, after the search has loaded the case and
                // before processing saves it.
                using (Form frm = Abrir("FrmTrasladoSellos"))
                    Procesar(frm, "LM240907003", () => frm.Controls["ctlPasaporteNuevo"].Text = "E77001234");
                // As the agency list opens it: its search dialog takes the case given.
                using (var frm = new FrmTrasladoSellosTurista("LM240907004"))
                {
                    frm.Show();
                    // Pumps pending messages so work the form queued on showing has run before the
                    // passport field is filled.
                    Application.DoEvents();
                    Pantalla.Control<TextBox>(frm, "ctlPasaporteNuevo").Text = "E88001234";
                    // The save asks whether to store the new passport, and Yes lets it go on.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                residente = Globales.ServicioRemoto.TramiteInmLeer("LM240907003", false);
                turista = Globales.ServicioRemoto.TramiteInmLeer("LM240907004", false);
            }, DialogResult.Yes, f => f.BeginInvoke(new Action(() =>
            {
                Pantalla.Pulsar(f, "cmdBuscarExpendiente_Click");
                Pantalla.Pulsar(f, "cmdAceptar_Click");
            })));
            // Type and number are joined so one comparison checks both: type PAS and the number
            // typed.
            Assert.Equal("PAS E77001234", residente.IdDocSalida + " " + residente.NroDocSalida);
            Assert.NotNull(residente.FechaDocSalida);
            Assert.Equal("PAS E88001234", turista.IdDocSalida + " " + turista.NroDocSalida);
            // The tourist screen adds only its save question, with no "Proceso realizado." after
            // it.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240907003?", "Proceso realizado.",
                "Desea guardar datos del nuevo pasaporte?" }, Propios(vistos));
        }

        [Fact]
        public void CambioConsulado_ElOficioYLaNotificacionSeGrabanYSeLeenDeVuelta()
        {
            List<DocumentoOficial> oficios = null;
            List<Notificacion> notificaciones = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the consulate change screen opens them, with its procedure, consulate change and visa.
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240000406", false);
                // The visa is read by a different number from the procedure and its consulate
                // change.
                CambioConsulado cambio = Globales.ServicioRemoto.CambioConsuladoLeer("LM240000406", false);
                Visa visa = Globales.ServicioRemoto.VisaLeer("LM240000405", false);
                using (var frm = new FrmOficio(tramite, cambio, visa))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "ctlNroOficio").Text = "000123";
                    Pantalla.Control<Control>(frm, "ctlAsunto").Text = "CAMBIO DE CONSULADO";
                    // This first save has a number and a subject but no addressee, so it is
                    // refused with the addressee notice and stores nothing.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    Pantalla.Control<Control>(frm, "ctlDestinatario").Text = "MINISTERIO DE RELACIONES EXTERIORES";
                    // The second save, with the addressee filled, is the one that records the
                    // letter, which is why exactly one letter is listed afterwards.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                using (var frm = new FrmNotificacion(tramite, "N"))
                {
                    frm.Show();
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    // The form exposes the saved notification in its public field once the save
                    // succeeds.
                    Assert.NotNull(frm.notificacion);
                }
                oficios = Globales.ServicioRemoto.DocumentoOficialListarPorTramite("LM240000406");
                notificaciones = Globales.ServicioRemoto.NotificacionListarPorNroTramite("LM240000406");
            }, DialogResult.Yes);
            DocumentoOficial oficio = Assert.Single(oficios);
            // The document type is not typed by the test, so it comes from the screen; the number
            // keeps its leading zeros as typed.
            Assert.Equal("OFICIORREESMSGIN 000123 MINISTERIO DE RELACIONES EXTERIORES", oficio.IdDocumento + " " + oficio.NumeroDoc + " " + oficio.Destinatario);
            // The notification is stored with the "N" given to the form's constructor.
            Assert.Equal("N", Assert.Single(notificaciones).Estado);
            Assert.Equal(new[] { "Es Necesario indicar a quien va dirigido Oficio.", "Se grabo correctamente", "Notificación grabada." }, Propios(vistos));
        }

        [Fact]
        public void TomaDeFirmaPTP_RegistraLaImagenElegidaParaLaPersonaDelTramite()
        {
            // A real 4x4 PNG is written so the file dialog has an existing file to pick and its
            // bytes can be compared with what is stored.
            string archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "firma-ptp-prueba.png");
            using (var firma = new System.Drawing.Bitmap(4, 4)) firma.Save(archivo, System.Drawing.Imaging.ImageFormat.Png);
            List<ImagenExtranjero> imagenes = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmBioFirmaPTP")) Procesar(frm, "LM240907003");
                // Reads the latest images of the case's person, looked up by that person's
                // identifier.
                imagenes = Globales.ServicioRemoto.ImagenExtranjeroListarPorPersonaUltimo(new Guid("6f1c2a40-0000-4000-8000-000000000003"));
            }, DialogResult.Yes, f =>
            {
                // Mono's file dialog: the file name typed, then Open.
                var controles = new List<Control>();
                // The dialog's controls are nested, so the recursive walk gathers every descendant
                // before searching them.
                Action<Control> todos = null;
                todos = c => { foreach (Control x in c.Controls) { controles.Add(x); todos(x); } };
                todos(f);
                // The file-name box is taken to be the first editable, empty combo box; First
                // throws if the dialog has none.
                controles.OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown && x.Text == "").Text = archivo;
                Button abrir = controles.OfType<Button>().First(x => x.Text == "Open");
                // The click is queued so it runs after the callback returns, inside the dialog's
                // loop.
                f.BeginInvoke(new Action(() => abrir.PerformClick()));
            });
            // Other image types may be listed; exactly one must be of type R.
            ImagenExtranjero imagen = Assert.Single(imagenes, x => x.Tipo == "R");
            // The stored image must equal the file's bytes exactly, so the screen stores the
            // file's contents as read.
            Assert.Equal(System.IO.File.ReadAllBytes(archivo), imagen.Imagen);
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240907003?", "Proceso realizado." }, Propios(vistos));
        }

        [Fact]
        public void ConsultaTiempoRealAntecedentes_ElDetalleVerificaEnLasFuentesYSuReporteLoLleva()
        {
            VerificacionAntecedentesInm leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmConsultaTiempoRealAntecedentes"))
                {
                    frm.Show();
                    // The date range must cover the case, or the search finds no row to check.
                    Pantalla.Control<DateTimePicker>(frm, "dpFecIncial").Value = new DateTime(2024, 8, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dpFecFinal").Value = new DateTime(2024, 8, 31);
                    // The filter narrows the search to the one case whose person is checked.
                    Pantalla.Control<TextBox>(frm, "txtFiltro").Text = "LM240000801";
                    Pantalla.Pulsar(frm, "btnBuscarExpedinte_Click");
                    Application.DoEvents();   // the row becomes current: its person is the one checked
                    // Opening the detail runs the check and records its report.
                    Pantalla.Pulsar(frm, "cmdVerDetalleConsulta_Click");
                }
                leida = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado("LM240000801");
            });
            // Exactly one report may be recorded for the detail.
            string reporte = Assert.Single(vistos.Reportes);
            // The report is recorded as text, so fields are checked as quoted key and value
            // substrings.
            Assert.Contains("\"report\": \"RptAntecedentes\"", reporte);
            // One source reports antecedents and another none, and the mixed result yields the
            // single review notice asserted below.
            Assert.Contains("\"sEstadoVerificacion_JU\": \"CON ANTECEDENTES\"", reporte);
            Assert.Contains("\"sEstadoVerificacion_PN\": \"SIN ANTECEDENTES\"", reporte);
            Assert.Contains("\"sPrimerApellido_VA\": \"WANG\"", reporte);
            Assert.Equal(new[] { "Consulta. La verificación de antecedentes retornó datos que deben ser verificados." }, Propios(vistos));
        }

        [Fact]
        public void ImpresionResolucionesPTP_AbreLaResolucionDelTramiteParaImprimirla()
        {
            var abiertas = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A case with no resolution registered gets the screen's notice; a PTP case's resolution opens.
                using (Form frm = Abrir("FrmImprimeResolucionPTP")) Procesar(frm, "LM240907001");
                // The second case opens the resolution viewer modally, and the callback answers
                // it.
                using (Form frm = Abrir("FrmImprimeResolucionPTP")) Procesar(frm, "LM240060004");
            }, DialogResult.Yes, f =>
            {
                // Records which viewer opened and the number it shows, then closes it through
                // BeginInvoke so the close runs inside the viewer's own loop.
                abiertas.Add(f.GetType().Name + " " + Pantalla.Control<Control>(f, "ctlNroOficio").Text);
                f.BeginInvoke(new Action(() => f.Close()));
            });
            // A single entry proves the first case opened no viewer.
            Assert.Equal(new[] { "FrmResolucionDir 027001-2024" }, abiertas);
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240907001?",
                "Se debe registrar primero los datos de la Resolución de Gerencia, para su visualización",
                "¿Desea continuar con el trámite LM240060004?", "Proceso realizado." }, Propios(vistos));
        }
    }
}
