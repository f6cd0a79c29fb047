/*
 * Drives the Inm process screens for appeals, travel permits, mass file closure and the
 * humanitarian extension, each test acting as the user would. A test logs in with
 * ServidorEnProceso.Entrar, opens a screen, and fills fields or calls the screen's private
 * handlers by name. It then reads what was stored through Globales.ServicioRemoto. Each body goes
 * to Pantalla.Ejecutar with a DialogResult and, in some tests, a callback that receives forms the
 * screens open; the Mensajes of the returned Vistos are asserted last. Some tests first edit
 * SimServer.Servidor.Datos.Filas under its Cerrojo lock to put a seeded procedure in the state
 * they need. The "Servidor" collection keeps xUnit from running this class in parallel with the
 * other classes in that collection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Procesos: Recurso de Apelación, Permiso de Viaje, Culminación de Expediente, and the humanitarian
    /// extension, on the server stand-in with the procedures seeded for them.</summary>
    [Collection("Servidor")]
    public class ApelacionesTests
    {
        /// <summary>The number typed and left, as the user does (the field's Validating loads it).</summary>
        static void Dejar(Form frm, string campo, string manejador, string texto)
        {
            // Text is set before the handler runs so the handler sees the typed number; assigning
            // Text alone raises no Validating, which WinForms raises only when focus leaves the
            // control.
            Pantalla.Control<Control>(frm, campo).Text = texto;
            // The handler is private, so it is looked up by reflection on the form's concrete
            // type; a misspelled name leaves m null and the Invoke below then throws
            // NullReferenceException.
            MethodInfo m = frm.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance);
            // The form is passed as sender with a fresh CancelEventArgs, and whether the handler
            // sets Cancel is not checked. Exceptions thrown inside come wrapped in
            // TargetInvocationException, so the catch rethrows the inner one with its original
            // stack trace and xUnit reports the real failure.
            try { m.Invoke(frm, new object[] { frm, new CancelEventArgs() }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>
        /// Loads LM240902001 in FrmApelacion, approves its resolution with confirmations answered
        /// Yes, then checks four things: the procedure ends in state S, stage 59 is F, resolution
        /// 22001/2 has state 194, and it is linked to the procedure's RDI official document.
        /// </summary>
        [Fact]
        public void Apelacion_CargarTramiteYAprobarResolucion_CulminaElTramiteYFirmaLaResolucion()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Set before FrmApelacion is created, so the value is already in place when the
                // form loads.
                Globales.DependenciaConfigurada = "27";
                // As Procesos > CCM > Recurso de Apelación opens it.
                using (FrmApelacion frm = new FrmApelacion(58))
                {
                    // Show raises the form's Load, and DoEvents drains queued messages so the form
                    // is ready before any field is filled.
                    frm.Show();
                    Application.DoEvents();
                    // A denied CCM whose appeal has its report issued and its resolution (sustracción) projected.
                    Dejar(frm, "txtNroTramite", "txtNroTramite_Validating", "LM240902001");
                    // The name and report number prove the Validating handler ran and found the
                    // seeded case before approval is attempted.
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "txtNombreIm").Text);
                    Assert.Equal("15-2024-SGTM-MIGRACIONES-CCM", Pantalla.Control<Control>(frm, "txtNroInforme").Text);
                    // PerformClick goes through the button's Click event, where Pantalla.Pulsar
                    // names a handler. The confirmation this click asks is the first of the two
                    // messages checked at the end.
                    Pantalla.Control<Button>(frm, "btnAprobar_Resolucion").PerformClick();
                    Assert.Equal("Resolución firmada y registrada.", Pantalla.Control<Control>(frm, "lblCargando").Text);
                }
                // Checked after the using block has disposed the form, reading back through the
                // service what the approval stored.
                Assert.Equal("S", Globales.ServicioRemoto.TramiteInmLeer("LM240902001", false).EstadoActual);
                Assert.Equal("F", Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240902001").Single(e => e.IdEtapa == 59).Estado);
                // 22001 and 2 select the seeded appeal's resolution.
                DocumentoRecurso resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(22001, 2);
                Assert.Equal(194, resolucion.EstadoActual);
                Assert.Equal("RDI", Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240902001", "RDI").IdDocumento);
                // Both ids come from the same lookup, so the resolution must point at the very RDI
                // document the approval registered.
                Assert.Equal(Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240902001", "RDI").IdDocOficial, resolucion.IdDocOficial);
            }, DialogResult.Yes);
            // Exactly two messages are expected, and only the first is checked, by its opening
            // words.
            Assert.Equal(2, vistos.Mensajes.Count);
            Assert.StartsWith("Ud. Aprobará y firmará la resolución que declarará como Sustracción de la Materia", vistos.Mensajes[0]);
        }

        /// <summary>
        /// Builds the appeal document directly through the form's public generarDocumentoRecurso
        /// and checks that the stored bytes hold the whole export.
        /// </summary>
        [Fact]
        public void Apelacion_DocumentoDeLaCedula_GuardaElPdfExportadoCompleto()
        {
            // Declared outside the lambda so the assertion can run after Pantalla.Ejecutar
            // returns.
            DocumentoRecurso documento = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmApelacion frm = new FrmApelacion(58))
                {
                    frm.Show();
                    Application.DoEvents();
                    Dejar(frm, "txtNroTramite", "txtNroTramite_Validating", "LM240902001");
                    // The form still exists here, before disposal. int.Parse throws if
                    // CDN_PLAZ_APEL is absent or not a number, and the DocumentoOficial passed is
                    // empty.
                    documento = frm.generarDocumentoRecurso(22001, new DocumentoOficial(), int.Parse(Globales.ParametroMaestro["CDN_PLAZ_APEL"]));
                }
            });
            // The exported listing ends with its closing brace and newline, as written.
            Assert.EndsWith("}\n", System.Text.Encoding.UTF8.GetString(documento.ImagenDocumento));
        }

        /// <summary>
        /// Loads LM240902002 in FrmPermisoViaje and checks its state, beneficiary, stages, next
        /// stage and payment. It then clears the form, reloads the same case, and checks that no
        /// message appears.
        /// </summary>
        [Fact]
        public void PermisoViaje_NumeroEscrito_CargaElTramiteSuBeneficiarioEtapasYPagos()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The screen is internal to the program: made as the menu makes it, by its type.
                using (Form frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmPermisoViaje", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The number enters through ctlExpediente's Validating handler, the path that
                    // fills state, beneficiary, stage grid and payments.
                    Dejar(frm, "ctlExpediente", "ctlExpediente_Validating", "LM240902002");
                    Assert.Equal("PENDIENTE", Pantalla.Control<Control>(frm, "ctlEstadoExpe").Text);
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "ctlBenNombres").Text);
                    Assert.Equal("LOPEZ DIAZ", Pantalla.Control<Control>(frm, "ctlBenApellidos").Text);
                    // Two stage rows for this seeded case.
                    Assert.Equal(2, Pantalla.Control<DataGridView>(frm, "gridEtapas2").Rows.Count);
                    // The stage after the current one (evaluation) for a travel permit.
                    Assert.Equal("FIRMA INM", Pantalla.Control<Control>(frm, "ctlEtapaPrevio").Text);
                    // The payments binding source holds a List<Pagos>. Single fails unless exactly
                    // one receipt is bound.
                    Pagos pago = ((System.Collections.Generic.List<Pagos>)Pantalla.Control<BindingSource>(frm, "PagosbindingSource").DataSource).Single();
                    Assert.Equal("220002", pago.NroRecibo);
                    // Cleared, the same case loads again with its stages.
                    Pantalla.Pulsar(frm, "btnLimpiar_Click");
                    // Reloading after btnLimpiar_Click must again give two rows, neither empty nor
                    // doubled.
                    Dejar(frm, "ctlExpediente", "ctlExpediente_Validating", "LM240902002");
                    Assert.Equal(2, Pantalla.Control<DataGridView>(frm, "gridEtapas2").Rows.Count);
                }
            });
            // Neither the loads nor the clearing may show any message.
            Assert.Empty(vistos.Mensajes);
        }

        /// <summary>
        /// Searches pre-denied CPP procedures from a station of office 112 and declares the one
        /// found denied. It checks the closed stage, the stored notice and the exact sequence of
        /// five messages.
        /// </summary>
        [Fact]
        public void CulminacionExpediente_EstacionDeLaSede112_DeclaraDenegadoElCppPreDenegadoDeLaOficina27YLoNotifica()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A station of office 112, whose list joins the procedures of offices 27, 26 and 112.
                Globales.DependenciaConfigurada = "112";
                // Created after office 112 is set, so the screen is built for that station.
                using (FrmCulminacionMasivaExp frm = new FrmCulminacionMasivaExp())
                {
                    frm.Show();
                    Application.DoEvents();
                    // CPP procedures pre-denied in September, the first ten ticked.
                    Pantalla.Control<ComboBox>(frm, "cmbEstado").SelectedIndex = 1;
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaInicio").Value = new DateTime(2024, 9, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaFin").Value = new DateTime(2024, 9, 30);
                    // btnBuscar_Click writes the count of matches into lbCantidad. With no office
                    // chosen, one procedure is found.
                    Pantalla.Pulsar(frm, "btnBuscar_Click");
                    Assert.Equal("1", Pantalla.Control<Control>(frm, "lbCantidad").Text);
                    // Office 27 chosen in the list finds its own procedure too.
                    Pantalla.Control<ComboBox>(frm, "cmbDependencia").SelectedValue = "27";
                    // Searching again with office 27 chosen must still find that one procedure.
                    Pantalla.Pulsar(frm, "btnBuscar_Click");
                    Assert.Equal("1", Pantalla.Control<Control>(frm, "lbCantidad").Text);
                    Pantalla.Control<ComboBox>(frm, "cmbCantidadSelec").SelectedIndex = 1;
                    // Declares the ticked files denied and notifies them; its confirmation and
                    // notices make up the messages checked below.
                    Pantalla.Pulsar(frm, "cmdAprobarEtapa_Click");
                }
                // The judge's conformity stage closed, and the denial notified with its notice.
                Assert.Equal("F", Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240902003").Single(e => e.IdEtapa == 9).Estado);
                // The notice's document type is read from parameter ID_DOC_CEDULA_NOTIF_SM, so the
                // lookup follows the configured type.
                DocumentoOficial cedula = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240902003", Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                Assert.Equal("DENEGADO", cedula.Sumilla);
            }, DialogResult.Yes);
            // The denial then goes to the holder's mailbox; the e-mail finds no mail server here.
            Assert.Equal(new[] { "¿Está seguro que desea declarar como Denegado 1 Expedientes ?", "Se declararon como Denegado 1 Expedientes.",
                                 "No pudo enviarse el correo electronico ", "No pudo enviarse el correo electronico ", "Se notificaron con exito 1 Expedientes." }, vistos.Mensajes);
        }

        /// <summary>
        /// With no number given, the search FrmHumanitariaProrroga opens is answered with
        /// LM240902004, and the card label must then show that case's beneficiary card.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_AbiertaSinNumero_CargaElTramiteElegidoEnLaBusqueda()
        {
            string carne = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmHumanitariaProrroga frm = new FrmHumanitariaProrroga())
                {
                    frm.Show();
                    Application.DoEvents();
                    // Read before the using block disposes the form.
                    carne = Pantalla.Control<Control>(frm, "lblNroCE").Text;
                }
            }, DialogResult.No, Pantalla.BuscarTramite("LM240902004"));
            Assert.Equal("000456789", carne);
        }

        /// <summary>
        /// The callback records each form passed to it in order. It answers the search with the
        /// case and closes any other form through BeginInvoke, so the close runs after that form is
        /// up rather than inside the call.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_BotonHojaDeRuta_AbreLaHojaDeRutaDelTramite()
        {
            var abiertas = new System.Collections.Generic.List<string>();
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmHumanitariaProrroga frm = new FrmHumanitariaProrroga())
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Button>(frm, "cmdHojaRuta").PerformClick();
                }
            }, DialogResult.No, f =>
            {
                // Recorded first, so forms are listed even when the branch below closes them.
                abiertas.Add(f.GetType().Name);
                if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.BuscarTramite("LM240902004")(f);
                else f.BeginInvoke(new Action(() => f.Close()));
            });
            // The search comes first and the route sheet second, and no other form reaches the
            // callback.
            Assert.Equal(new[] { "FrmTramiteBuscar", "FrmHojaRuta" }, abiertas);
        }

        /// <summary>
        /// With no case loaded, choosing the Etapas tab must warn once and put the first tab back.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_PestanaEtapasSinTramite_AvisaYVuelveALaPrimera()
        {
            int pestana = -1;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmHumanitariaProrroga frm = new FrmHumanitariaProrroga())
                {
                    frm.Show();
                    Application.DoEvents();
                    TabControl pestanas = Pantalla.Control<TabControl>(frm, "tabProrroga");
                    // Selecting the tab raises the screen's tab change; SelectedIndex is read
                    // right after, so the reset must already have happened.
                    pestanas.SelectedIndex = 1;
                    pestana = pestanas.SelectedIndex;
                }
            }, DialogResult.OK, f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(0, pestana);
            Assert.Equal(new[] { "No hay un tramite seleccionado, no se pueden mostrar las Etapas" }, vistos.Mensajes);
        }

        /// <summary>
        /// Opens the humanitarian extension from FrmExpedienteAdmisionInmR2, saves it, and checks
        /// that the stored extension carries document CEE, the beneficiary's card and type R.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_AbiertaDesdeElExpediente_GrabaLaProrrogaConElCarneDelBeneficiario()
        {
            string carne = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The file screen showing a type-101 procedure opens the humanitarian extension for it.
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    // Only the label is filled; cmdIRtram_Click is then called by name to open the
                    // extension for that number.
                    Pantalla.Control<Control>(frm, "lblNumTram").Text = "LM240902004";
                    Pantalla.Pulsar(frm, "cmdIRtram_Click");
                }
                // Read back after both forms are gone.
                Prorroga prorroga = Globales.ServicioRemoto.ProrrogaLeer("LM240902004", true);
                Assert.Equal("CEE", prorroga.IdDocumento);
                Assert.Equal("000456789", prorroga.NumeroDoc);
                Assert.Equal("R", prorroga.Tipo);
            }, DialogResult.No, f =>
            {
                // Its search dialog accepted; the beneficiary's data update declined; then (asked again until its load
                // is over) the extension saved.
                if (f is FrmHumanitariaProrroga && (Pantalla.Control<Control>(f, "lblNroCE").Text == "" || Application.OpenForms.Cast<Form>().Any(o => o != f && o.Modal)))
                    f.Tag = null;
                else if (f is FrmHumanitariaProrroga)
                    f.BeginInvoke(new Action(() =>
                    {
                        // Runs on the UI thread through BeginInvoke, once the callback's guard
                        // finds the card loaded and no other modal form open. The card is read,
                        // the extension saved and the form closed, in that order.
                        carne = Pantalla.Control<Control>(f, "lblNroCE").Text;
                        Pantalla.Pulsar(f, "cmdGrabDP_Click");
                        f.Close();
                    }));
                else
                    Pantalla.BuscarTramite("LM240902004")(f);
            });
            // The card seen when saving must be the beneficiary's.
            Assert.Equal("000456789", carne);
            // (Mono's Close validates the procedure field again, which reloads it and asks once more.)
            Assert.Equal(new[] { "Desea Actualizar los datos del Beneficiario", "Prorroga Grabada" }, vistos.Mensajes.Take(2));
        }

        /// <summary>
        /// Loads LM240902004 after its beneficiary's card row is removed and its stage moved, and
        /// expects no message at all.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_BeneficiarioSinCarne_CargaElTramiteSinError()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // LM240902004 at the beneficiary association stage, its beneficiary with no foreigner card.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // RemoveAll drops every card row with that number. The edits happen under
                    // Cerrojo so no server call sees the list half changed.
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is CarnetExtranjeria && ((CarnetExtranjeria)f).NumeroCarnet == "000456789");
                    // Single fails if stage row 22005 is missing or duplicated. Its stage becomes
                    // 5.
                    SimServer.Servidor.Datos.Filas.OfType<EtapaTramiteInm>().Single(e => e.IdEtapaTramite == 22005).IdEtapa = 5;
                }
                using (FrmHumanitariaProrroga frm = new FrmHumanitariaProrroga())
                {
                    frm.Show();
                    Application.DoEvents();
                }
            }, DialogResult.No, Pantalla.BuscarTramite("LM240902004"));
            // Loading a beneficiary with no card must neither warn nor fail.
            Assert.Empty(vistos.Mensajes);
        }

        /// <summary>
        /// With the case approved and no extension stored, pressing Visualizar must report missing
        /// data and then a missing document.
        /// </summary>
        [Fact]
        public void ProrrogaHumanitaria_VisualizarAprobadoSinProrrogaGrabada_AvisaQueNoHayDocumento()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // LM240902004 approved at its residence update stage, with no humanitarian extension stored.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // The procedure state and stage row are changed directly, before the screen
                    // loads them.
                    SimServer.Servidor.Datos.Filas.OfType<TramiteInm>().Single(t => t.NumeroTramite == "LM240902004").EstadoActual = "A";
                    EtapaTramiteInm etapa = SimServer.Servidor.Datos.Filas.OfType<EtapaTramiteInm>().Single(e => e.IdEtapaTramite == 22005);
                    etapa.IdEtapa = 2;
                    etapa.Estado = "F";
                }
                using (FrmHumanitariaProrroga frm = new FrmHumanitariaProrroga())
                {
                    frm.Show();
                    Application.DoEvents();
                    // For an approved case the button must read Visualizar and be enabled before
                    // it is pressed.
                    Button visualizar = Pantalla.Control<Button>(frm, "cmdSustento");
                    Assert.Equal("Visualizar", visualizar.Text);
                    Assert.True(visualizar.Enabled);
                    Pantalla.Pulsar(frm, "cmdSustento_Click");
                }
            }, DialogResult.No, Pantalla.BuscarTramite("LM240902004"));
            // The two messages must appear in this order and no others.
            Assert.Equal(new[] { "No se encontraron datos de la prórroga", "No se encontró documento asociado." }, vistos.Mensajes);
        }
    }
}
