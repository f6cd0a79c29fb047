/*
 * Drives the RCE screens of the foreigner's-card procedures from start to finish and checks what
 * reaches the server. Each test logs in, opens a form by its class name (usually with a procedure
 * number), presses its handlers by name or calls private event handlers through reflection, and
 * then reads the stored entities back through Globales.ServicioRemoto. Pantalla.Ejecutar runs that
 * code and returns a Vistos with the messages and reports the screens showed. It takes a dialog
 * result (Yes here) for the questions asked, and an optional callback for any other form the
 * screen opens. The Servidor collection keeps these tests from running in parallel with the other
 * tests of that collection, which share the same server data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Procesos > RCE (the foreigner's card): inscription, data change, annual fee (TAE) and card
    /// printing, on the server stand-in with the CE procedures seeded for them (LM2400130xx).</summary>
    [Collection("Servidor")]
    public class RceTests
    {
        /// <summary>
        /// Lets reflection reach the forms' private instance members, such as event handlers that
        /// setting a property in code does not raise.
        /// </summary>
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Opened by a procedure's number: the search it opens takes the procedure found.</summary>
        static void AceptarBusqueda(Form f)
        {
            // Fails the test if the screen opens any form other than the procedure search, so an
            // unexpected dialog shows up as a failure and is never accepted.
            Assert.Equal("FrmTramiteBuscar", f.GetType().Name);
            Pantalla.Pulsar(f, "cmdAceptar_Click");
        }

        /// <summary>The screen's own messages: the login's version check runs on a thread of its own and may report
        /// its unreachable update server, or the system's language it has no desktop path for, at any moment.</summary>
        static List<string> Propios(Vistos vistos)
        {
            // Both filtered texts can appear at any point, or not at all, so dropping them keeps
            // the expected message lists exact. StartsWith is used because the connection error
            // carries more text after its prefix. The language notice matches only with its
            // trailing space.
            return vistos.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure") && m != "Idioma no registrado ").ToList();
        }

        /// <summary>
        /// The first press, with no Interpol number, asks for confirmation and then gives the
        /// missing-number notice. The second press asks again and saves, which is why the
        /// confirmation appears twice in the expected list.
        /// </summary>
        [Fact]
        public void InscripcionRce_GrabaLosDatosDeInterpol_YSinNumeroDaSuAviso()
        {
            InscripcionRce leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmIRCE", "LM240013001"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "ctlGrabarInterpol_Click");
                    Pantalla.Control<Control>(frm, "ctlInterpol").Text = "INT-2024-77";
                    Pantalla.Control<Control>(frm, "ctlFechaInterpol").Text = "05/08/2024";
                    Pantalla.Pulsar(frm, "ctlGrabarInterpol_Click");
                }
                leida = Globales.ServicioRemoto.InscripcionRceLeer("LM240013001", false);
            }, DialogResult.Yes, AceptarBusqueda);
            Assert.Equal("INT-2024-77", leida.NumeroInterpol);
            // The typed text is read day first, so the second field is the month.
            Assert.Equal(new DateTime(2024, 8, 5), leida.FechaInterpol);
            // The document kind is not typed anywhere; the screen fills it when it saves.
            Assert.Equal("INTERPOL", leida.IdDocInterpol);
            Assert.Equal(new[] { "Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos", "Ingresar numero de Interpol",
                                 "Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos" }, Propios(vistos));
        }

        [Fact]
        public void ModificacionDatosRce_AgregaElCambioConElDatoAnterior_YSinNuevoValorDaSuAviso()
        {
            List<ModificacionRce> cambios = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmTramModDatosRCE", "LM240013004"))
                {
                    frm.Show();
                    Application.DoEvents();
                    ComboBox dato = Pantalla.Control<ComboBox>(frm, "cmbDatoMod");
                    dato.SelectedValue = "DOMICI";
                    // SelectedValue set in code does not raise Validating, and the add handler
                    // reads the chosen datum from the Tag.
                    dato.Tag = "DOMICI";   // as its Validating leaves it
                    // This first press has no new value, so it gives the confirmation and then the
                    // notice. It stores nothing, which is why only one change is found afterwards.
                    Pantalla.Pulsar(frm, "cmbAgregar_Click");
                    Pantalla.Control<Control>(frm, "ctlNuevoValor").Text = "AV. BRASIL 2450";
                    Pantalla.Pulsar(frm, "cmbAgregar_Click");
                    // Another beneficiary, one with no card, is associated: the first one's card is not shown for him.
                    Persona sinCarnet = Globales.ServicioRemoto.PersonaLeer(new Guid("6f1c2a40-0000-4000-8000-000000000001"));
                    // Calls the private beneficiary-changed handler directly with the person read
                    // above, as if that beneficiary had just been associated.
                    frm.GetType().GetMethod("UB_UsuarioCambiado", Privado).Invoke(frm, new object[] { frm, sinCarnet, null, false });
                    Assert.Equal("", Pantalla.Control<Control>(frm, "ctlNumCE").Text);
                }
                cambios = Globales.ServicioRemoto.ModificacionRceListarPorTramite("LM240013004");
            }, DialogResult.Yes, AceptarBusqueda);
            ModificacionRce cambio = Assert.Single(cambios);
            Assert.Equal("DOMICI", cambio.IdDato);
            // The previous value is not typed: the screen takes it from the seeded record.
            Assert.Equal("JR. CUSCO 130", cambio.DatoAnterior);
            Assert.Equal("AV. BRASIL 2450", cambio.DatoNuevo);
            Assert.Equal(new[] { "¿ Desea agregar el cambio ?", "Ingrese el nuevo dato a modificar", "¿ Desea agregar el cambio ?" }, Propios(vistos));
        }

        [Fact]
        public void ExoneracionTae_AprobarConformidadGrabaElMotivo_YUnMotivoQueNoCumpleDaSuAviso()
        {
            Exoneracion exoneracion = null;
            List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmExoneracionTAE", "LM240013005"))
                {
                    frm.Show();
                    Application.DoEvents();
                    ComboBox motivo = Pantalla.Control<ComboBox>(frm, "cmbMotivoExo");
                    // Motive 9 is checked first and rejected, because the holder's migratory
                    // quality does not match it. Motive 39 is then approved, so the stored
                    // exoneration must carry 39.
                    foreach (int id in new[] { 9, 39 })   // RENTISTA (she is a worker), then an international agreement
                    {
                        motivo.SelectedValue = id;
                        // The motive check runs in Validating, which setting SelectedValue does
                        // not raise, so it is invoked here with a fresh CancelEventArgs.
                        frm.GetType().GetMethod("cmbMotivoExo_Validating", Privado).Invoke(frm, new object[] { motivo, new System.ComponentModel.CancelEventArgs() });
                        // The stage-approval button lives on the embedded UserTramite control UT,
                        // not on the form itself.
                        Pantalla.Pulsar(Pantalla.Control<UserTramite>(frm, "UT"), "cmdAprobarEtapa_Click");
                    }
                }
                exoneracion = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago("LM240013005", "5523");
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240013005");
            }, DialogResult.Yes, AceptarBusqueda);
            Assert.Equal(39, exoneracion.IdMotivoExoneracion);
            Assert.Equal("EXONERACION TAE", exoneracion.Observacion);
            // Approving with the accepted motive closes stage 26 with state F.
            Assert.Equal("F", etapas.Single(e => e.IdEtapa == 26).Estado);
            // Only the rejection appears, so neither approval press showed a message of its own.
            Assert.Equal(new[] { "El Beneficiario no posee la Calidad Migratoria RENTISTA.\nNo cumple con el motivo seleccionado. " }, Propios(vistos));
        }

        [Fact]
        public void ExoneracionTae_Finalizada_ImprimeLaConstanciaConLosDatosDelCarne()
        {
            // Opening an already finished procedure is enough: the screen asks right away whether
            // to print the constancy, and Yes produces exactly one report.
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmExoneracionTAE", "LM240013008"))
                {
                    frm.Show();
                    Application.DoEvents();
                }
            }, DialogResult.Yes, AceptarBusqueda);
            Assert.Equal(new[] { "¿ Desea imprimir la constancia de Tasa Anual de Extranjería ?" }, Propios(vistos));
            string constancia = Assert.Single(vistos.Reportes);
            // Each collected report is a JSON text naming the report and its fields, so the checks
            // look for exact key/value pairs.
            Assert.Contains("\"report\": \"rptConstanciaHologramaPTA\"", constancia);
            Assert.Contains("\"Benificiario\": \"ANA LOPEZ DIAZ\"", constancia);
            Assert.Contains("\"NroDocumento\": \"001300009\"", constancia);
            Assert.Contains("\"AnioPTA\": \"2024\"", constancia);
        }

        [Fact]
        public void InscripcionRce_QuitarEntidadSinTramite_NoHaceNada()
        {
            bool habilitado = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Opened with no procedure number, so the search it shows is cancelled by the
                // callback below and the form has no procedure loaded.
                using (Form frm = Pantalla.Abrir("FrmIRCE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    habilitado = Pantalla.Control<Button>(frm, "cmdQuitarEntidad").Enabled;
                    Pantalla.Pulsar(frm, "cmdQuitarEntidad_Click");
                }
            }, dialogo: f => f.DialogResult = DialogResult.Cancel);
            // The remove button is enabled even without a procedure, and pressing it shows no
            // message.
            Assert.True(habilitado);
            Assert.Empty(Propios(vistos));
        }

        /// <summary>What the workstation's settings give the card printing screen: the director whose signature the card
        /// carries (the printer models and card reports come from the test project's App.config).</summary>
        static void ConfigurarImpresionCE()
        {
            // Writes the private static field directly. Being static, the value stays set for the
            // rest of the process, not just this test.
            typeof(Configuracion).GetField("_Director", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "DIRINM");
        }

        [Fact]
        public void ImpresionCE_EncolaLaRenovacion_EImprimeElCarneConLosDatosDelExtranjero()
        {
            ConfigurarImpresionCE();
            // A unique folder per run, so the pattern searches below find only this run's print
            // files and Assert.Single holds.
            string carpeta = Path.Combine(Path.GetTempPath(), "rce-impresion-" + Guid.NewGuid().ToString("N"));
            // Points the report output to that folder; the finally block clears it, so other tests
            // do not write there.
            Environment.SetEnvironmentVariable("SIM_REPORT_DIR", carpeta);
            Vistos vistos;
            try
            {
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    using (Form frm = Pantalla.Abrir("FrmImpresionCE"))
                    {
                        frm.Show();
                        Application.DoEvents();
                        // Pressed before any procedure is loaded, which gives the first expected
                        // message.
                        Pantalla.Pulsar(frm, "cmdEnviarCola_Click");   // no procedure yet
                        TextBox numero = Pantalla.Control<TextBox>(frm, "ctlNroTramite");
                        numero.Text = "LM240013009";
                        // Setting Text in code does not raise Validated, and that handler is what
                        // loads the foreigner's data into the labels.
                        frm.GetType().GetMethod("ctlNroTramite_Validated", Privado).Invoke(frm, new object[] { numero, EventArgs.Empty });
                        Assert.Equal("LOPEZ DIAZ", Pantalla.Control<Control>(frm, "lblApellidos").Text);
                        Pantalla.Control<ComboBox>(frm, "cbImpresoraLista").SelectedIndex = 0;
                        // Checking this sends the card to the print queue grid instead of printing
                        // at once.
                        Pantalla.Control<CheckBox>(frm, "chkCE_Cola").Checked = true;
                        Pantalla.Pulsar(frm, "cmdEnviarCola_Click");
                        DataGridView cola = Pantalla.Control<DataGridView>(frm, "grdColaCE");
                        // Exactly one queued row is allowed, and its first cell is the procedure
                        // number.
                        Assert.Equal("LM240013009", Assert.Single(cola.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
                        cola.Rows[0].Selected = true;
                        Pantalla.Pulsar(frm, "cmdPrintCE_Click");
                    }
                });
            }
            finally { Environment.SetEnvironmentVariable("SIM_REPORT_DIR", null); }
            // After the print the renewal's mailbox notice is built from the server's notice text and sent to the holder's mailbox.
            Assert.Equal(new[] { "Primero debe elegir un trámite.", "Ha seleccionado el modelo de impresora Impresora de tarjetas",
                                 "Listo para imprimir el ANVERSO del CE.", "Listo para imprimir el REVERSO del CE.",
                                 "Notificación enviada correctamente" }, Propios(vistos).Take(5));
            string anverso = File.ReadAllText(Assert.Single(Directory.GetFiles(carpeta, "rptCEAnverso-*-print.json")));
            Assert.Contains("\"printer\": \"Impresora de tarjetas TARJETA-1\"", anverso);
            Assert.Contains("\"Apellidos\": \"LOPEZ DIAZ\"", anverso);
            Assert.Contains("\"Nombres\": \"ANA\"", anverso);
            Assert.Contains("\"NroCE\": \"001300009\"", anverso);
            // The third machine-readable line holds only the first surname, then <<, the given
            // name and < padding.
            Assert.Contains("\"Linea3\": \"LOPEZ<<ANA<<<<<<<<<<<<<<<<<<<<\"", anverso);
            Assert.Single(Directory.GetFiles(carpeta, "rptCEReverso-*-print.json"));
            // After printing: the print recorded, the card marked printed and the print stage closed.
            Assert.Equal(1309, Assert.Single(Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", "LM240013009")).IdRegistro);
            Assert.True(Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite("LM240013009").Impreso);
            // The last stage listed must be stage 19, closed with F.
            Assert.Equal("19 F", Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240013009").Select(e => e.IdEtapa + " " + e.Estado).Last());
            // The renewal's notice went to the holder's mailbox under its notice document's number.
            int numero = int.Parse(Assert.Single(Globales.ServicioRemoto.DocumentoOficialListarPorTramite("LM240013009")).NumeroDoc);
            // A non-zero id means a renewal notification was stored for that procedure and
            // document number.
            Assert.NotEqual(0, Globales.ServicioRemoto.GetIdNotificacion("LM240013009", numero, Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.RenovacionCE));
        }
    }
}
