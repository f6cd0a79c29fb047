using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using acquisition_commons;
using acquisition_manager;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Procesos > RCE, the foreigner's card (CE): its delivery, renewal, duplicate and the screens
    /// they open, on the server stand-in with the CE procedures seeded for them (LM2409030xx).</summary>
    [Collection("Servidor")]
    public class CarneExtranjeriaTests
    {
        /// <summary>The search the screen opens: the procedure typed in, searched and taken.</summary>
        static Action<Form> Buscar(string numero)
        {
            return f =>
            {
                if (f.GetType().Name != "FrmTramiteBuscar") return;   // the scanner's capture window runs by itself
                Pantalla.Control<Control>(f, "ctlNumeroExpediente").Text = numero;
                Pantalla.Pulsar(f, "cmdBuscarExpendiente_Click");
                Pantalla.Pulsar(f, "cmdAceptar_Click");
            };
        }

        /// <summary>A fingerprint image file (the scanner's, when SIM_SCANNER_IMAGE names it).</summary>
        static string Huella()
        {
            string imagen = Path.Combine(Path.GetTempPath(), "ce-huella-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(40, 60))
            {
                for (int x = 0; x < 40; x++) for (int y = 0; y < 60; y++) bmp.SetPixel(x, y, (x / 4 + y / 5) % 2 == 0 ? Color.Black : Color.White);
                bmp.Save(imagen, System.Drawing.Imaging.ImageFormat.Png);
            }
            return imagen;
        }

        [Fact]
        public void EntregaCE_ConLaHuellaVerificada_EntregaElCarneYAnulaElAnterior()
        {
            string imagen = Huella();
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagen);
            CarnetExtranjeria entregado = null, anterior = null;
            List<EtapaTramiteInm> etapas = null;
            Vistos vistos;
            try
            {
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    // The right index finger as the inscription took it, with the same scanner.
                    MonodactilarScannerManager scanner = MonodactilarScannerManagerResolver.ResolveConnected(new MonodactilarScannerConfiguration { ImageSize = new Size(512, 512) });
                    MonodactilarResult toma = scanner.Acquire(new MonodactilarParams { IdDedo = 2 });
                    Assert.True(toma.Ok);
                    Globales.ServicioRemoto.ImagenExtranjeroRegistrar(new ImagenExtranjero
                    {
                        Tipo = "H", IdDedo = "ID", Imagen = File.ReadAllBytes(imagen), ImagenWsq = toma.Captura.imagenWsq, ImagenNfiq = 2,
                        IdPersona = new Guid("6f1c2a40-0000-4000-8000-000000023001"), NumeroTramite = "LM240903001", Ultimo = true
                    });
                    using (var frm = new FrmEntregaCE())
                    {
                        frm.Show();
                        Application.DoEvents();
                        Pantalla.Pulsar(frm, "cmdNroTramite_Click");
                        Assert.Equal("RAMOS", Pantalla.Control<Control>(frm, "ctlPaterno").Text);
                        Pantalla.Pulsar(frm, "cmdEntrega_Click");
                    }
                    entregado = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite("LM240903001");
                    anterior = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite("LM240903002");
                    etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240903001");
                }, DialogResult.Yes, Buscar("LM240903001"));
            }
            finally { Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null); File.Delete(imagen); }
            Assert.Equal(new[] { "Desea Finalizar la etapa ENTREGA DE CARNÉ?", "Etapa de entrega finalizada" }, vistos.Mensajes);
            Assert.True(entregado.Entregado);
            Assert.True(anterior.Anulado);
            Assert.Equal("17 F", etapas.Select(e => e.IdEtapa + " " + e.Estado).Last());
        }

        [Fact]
        public void RenovacionCE_AgregaElCambioDeDatoDelCarneRenovado()
        {
            List<ModificacionRce> cambios = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (var frm = new FrmRenovacionCE("LM240013009"))   // as the agency list of renewals opens it
                {
                    frm.Show();
                    Application.DoEvents();
                    ComboBox dato = Pantalla.Control<ComboBox>(frm, "cmbDatoMod");
                    dato.Tag = "";   // as its Validating leaves a text that matches no data item
                    Pantalla.Control<Control>(frm, "ctlNuevoValor").Text = "ana.renueva@example.org";
                    Pantalla.Pulsar(frm, "cmbAgregar_Click");
                    dato.SelectedValue = "EMAIL";
                    dato.Tag = "EMAIL";   // as its Validating leaves it
                    Pantalla.Control<Control>(frm, "ctlNuevoValor").Text = "ana.renueva@example.org";
                    Pantalla.Pulsar(frm, "cmbAgregar_Click");
                }
                cambios = Globales.ServicioRemoto.ModificacionRceListarPorTramite("LM240013009");
            }, DialogResult.Yes, Buscar("LM240013009"));
            ModificacionRce cambio = Assert.Single(cambios);
            Assert.Equal("EMAIL", cambio.IdDato);
            Assert.Equal("ana.lopez@example.org", cambio.DatoAnterior);
            Assert.Equal("ana.renueva@example.org", cambio.DatoNuevo);
            Assert.Equal(new[] { "Seleccione el dato a modificar", "¿ Desea agregar el cambio ?" }, vistos.Mensajes);
        }

        [Fact]
        public void DuplicadoCE_GrabaElMotivoDelDuplicado()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (var frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmDuplicadoCE", true), true))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<ComboBox>(frm, "ctlIdMotivoTramite3").SelectedValue = 23002;
                    Pantalla.Pulsar(frm, "cmdMotivoTramite_Click");
                }
            }, DialogResult.OK, Buscar("LM240013003"));
            Assert.Equal(23002, Globales.ServicioRemoto.TramiteLeer("LM240013003").IdMotivoTramite);
            Assert.Equal(new[] { "Registros Actualizados Correctamente" }, vistos.Mensajes);
        }

        [Fact]
        public void ExpedicionCE_MarcaLaProhibicionDeTrabajarDelFamiliarDeResidente()
        {
            InscripcionRce leida = null;
            Pagos tasa = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the list of CE issue requests opens it: with the procedure's number, also left for its search.
                FrmTramiteBuscar.SNumeroTramite = "LM240903004";
                using (var frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmExpedicionCE", true), "LM240903004"))
                {
                    frm.Show();
                    FrmTramiteBuscar.SNumeroTramite = "";
                    Application.DoEvents();
                    // At its delivery stage the payments panel lists the fee (type 118's template) as paid.
                    tasa = (Pagos)Assert.Single(Pantalla.Control<DataGridView>(Pantalla.Control<Control>(frm, "UP"), "gridPagos").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                    Pantalla.Control<CheckBox>(frm, "chkAutTrabajar").Checked = true;
                }
                leida = Globales.ServicioRemoto.InscripcionRceLeer("LM240903004", false);
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.True(leida.ProhTrab);
            Assert.Equal(new DateTime(2025, 9, 4), leida.FechaVencRes);   // the rest of the inscription kept
            Assert.Equal("1019 230001", tasa.IdTipoPago + " " + tasa.NroRecibo);
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void ExpedicionCE_SinNumeroYBusquedaCancelada_QuedaAbiertaSinTramite()
        {
            bool abierta = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmExpedicionCE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    abierta = frm.Visible;
                }
            }, dialogo: f => f.DialogResult = DialogResult.Cancel);
            Assert.True(abierta);
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void ExpedicionCE_QuitarEntidadSinTramite_NoHaceNada()
        {
            bool habilitado = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Pantalla.Abrir("FrmExpedicionCE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    habilitado = Pantalla.Control<Button>(frm, "cmdQuitarEntidad").Enabled;
                    Pantalla.Pulsar(frm, "cmdQuitarEntidad_Click");
                }
            }, dialogo: f => f.DialogResult = DialogResult.Cancel);
            Assert.True(habilitado);
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void VisualizarCedulaNotificacion_GuardaElArchivoDeLaUltimaNotificacionDelTramite()
        {
            string archivo = Path.Combine(Path.GetTempPath(), "cedula-LM240903101.pdf");
            File.Delete(archivo);
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                string sede = Globales.DependenciaConfigurada;
                Globales.DependenciaConfigurada = "25";
                // The notice screen (in Lima, where the procedure was filed) sends the denied extension's notice to the
                // holder's mailbox, its exit order attached.
                using (Form frm = new FrmCedulaNotificacion("LM240903101", 2, 2, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "cmdImprimir_Click");
                }
                Globales.DependenciaConfigurada = sede;
                using (var frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmPrincipal", true)))
                    Pantalla.Pulsar(frm, "visuakizarCedulaDeNotificaciónToolStripMenuItem_Click");
            }, DialogResult.Yes, f =>
            {
                if (f.GetType().Name == "FrmTramiteBuscar") { Buscar("LM240903101")(f); return; }
                // Mono's save dialog: the file name typed, then Save.
                var controles = new List<Control>();
                Action<Control> todos = null;
                todos = c => { foreach (Control x in c.Controls) { controles.Add(x); todos(x); } };
                todos(f);
                controles.OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = archivo;
                Button guardar = controles.OfType<Button>().First(x => x.Text == "Save");
                f.BeginInvoke(new Action(() => guardar.PerformClick()));
            });
            // The file saved is the notice's attachment: the exit order, numbered by the server when registered.
            string orden = File.ReadAllText(archivo);
            Assert.Contains("\"report\": \"rptOrdenSalidaDenegatoriaTramite\"", orden);
            Assert.Contains("\"nroOrdenSalida\": \"000001-" + DateTime.Now.Year + "-AGENCIA-DIROP\"", orden);
            Assert.Contains("\"nombresApellidos\": \"ANA TORRES DIAZ\"", orden);
            Assert.Contains("\"sNotificacion\": \"N° 23101-2024-AGENCIA-DIROP-PRR\"", orden);
            // The holder's entry before the filing is found (no missing-entry warning); opening the saved file
            // (Process.Start) finds no PDF viewer here: Mono's "Access denied", shown as the screen's error.
            Assert.Equal(new[] { "Notificación enviada correctamente", "Desea guardar la cédula de Notificación?", "Access denied" },
                         vistos.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure") && m != "Idioma no registrado "));
        }

        /// <summary>A fingerprint that does not match the one taken (its dialog FrmMotivoNoImagen) or none good enough to
        /// compare (FrmMotivosNoHuella): the delivery asks the reason, then goes on.</summary>
        [Theory]
        [InlineData(2, "FrmMotivoNoImagen")]
        [InlineData(4, "FrmMotivosNoHuella")]
        public void EntregaCE_SinVerificarLaHuella_PideElMotivoYEntregaElCarne(int calidad, string dialogo)
        {
            string imagen = Huella();
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagen);
            CarnetExtranjeria entregado = null;
            var dialogos = new List<string>();
            Vistos vistos;
            try
            {
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    Globales.ServicioRemoto.ImagenExtranjeroRegistrar(new ImagenExtranjero
                    {
                        Tipo = "H", IdDedo = "ID", Imagen = File.ReadAllBytes(imagen), ImagenWsq = new byte[] { 1, 2, 3 }, ImagenNfiq = calidad,
                        IdPersona = new Guid("6f1c2a40-0000-4000-8000-000000023001"), NumeroTramite = "LM240903001", Ultimo = true
                    });
                    using (var frm = new FrmEntregaCE())
                    {
                        frm.Show();
                        Application.DoEvents();
                        Pantalla.Pulsar(frm, "cmdNroTramite_Click");
                        Pantalla.Pulsar(frm, "cmdEntrega_Click");
                    }
                    entregado = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite("LM240903001");
                }, DialogResult.Yes, f =>
                {
                    Buscar("LM240903001")(f);
                    if (!f.GetType().Name.StartsWith("FrmMotivo")) return;
                    dialogos.Add(f.GetType().Name);
                    f.BeginInvoke(new Action(() =>
                    {
                        Pantalla.Control<Control>(f, "ctlMotivo").Text = "dedos lesionados";
                        Pantalla.Pulsar(f, "cmdAceptar_Click");
                    }));
                });
            }
            finally { Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null); File.Delete(imagen); }
            Assert.Equal(new[] { dialogo }, dialogos);
            Assert.Equal(new[] { "Desea Finalizar la etapa ENTREGA DE CARNÉ?", "Debe elegir el motivo por el que no se ha realizado la verificación biometrica",
                                 "Etapa de entrega finalizada" }, vistos.Mensajes);
            Assert.True(entregado.Entregado);
        }

        /// <summary>A fingerprint that does not match the one taken (FrmMotivoNoImagen) or none good enough to compare
        /// (FrmMotivosNoHuella): the reason the operator gives is kept in the delivery stage.</summary>
        [Theory]
        [InlineData(2, "FrmMotivoNoImagen")]
        [InlineData(4, "FrmMotivosNoHuella")]
        public void EntregaCE_SinVerificarLaHuella_GuardaElMotivoEnLaEtapaEntrega(int calidad, string dialogo)
        {
            string imagen = Huella();
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagen);
            EtapaTramiteInm entrega = null;
            try
            {
                Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    Globales.ServicioRemoto.ImagenExtranjeroRegistrar(new ImagenExtranjero
                    {
                        Tipo = "H", IdDedo = "ID", Imagen = File.ReadAllBytes(imagen), ImagenWsq = new byte[] { 1, 2, 3 }, ImagenNfiq = calidad,
                        IdPersona = new Guid("6f1c2a40-0000-4000-8000-000000023001"), NumeroTramite = "LM240903001", Ultimo = true
                    });
                    using (var frm = new FrmEntregaCE())
                    {
                        frm.Show();
                        Application.DoEvents();
                        Pantalla.Pulsar(frm, "cmdNroTramite_Click");
                        Pantalla.Pulsar(frm, "cmdEntrega_Click");
                    }
                    entrega = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240903001").Single(e => e.IdEtapa == 17);
                }, DialogResult.Yes, f =>
                {
                    Buscar("LM240903001")(f);
                    if (f.GetType().Name != dialogo) return;
                    f.BeginInvoke(new Action(() =>
                    {
                        Pantalla.Control<Control>(f, "ctlMotivo").Text = "dedos lesionados";
                        Pantalla.Pulsar(f, "cmdAceptar_Click");
                    }));
                });
            }
            finally { Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null); File.Delete(imagen); }
            Assert.Equal("F", entrega.Estado);
            Assert.Equal("DEDOS LESIONADOS", entrega.Observaciones);
        }
    }
}
