/*
 * Exercises the screens that record procedure data on the server: data changes with and without
 * document, vulnerability report review and signing, a numbered resolution, fingerprint capture,
 * and the extraordinary regularization's requested quality. Each test logs in, opens a form by
 * class name through Pantalla.Abrir (imported statically, so Abrir, Control and Pulsar appear
 * unqualified), and fills controls by name. It presses handlers, or calls private ones through
 * reflection when setting a property in code would not raise them. Afterwards the stored entities
 * are read back through Globales.ServicioRemoto. Each test compares them, together with the exact
 * list of messages the screens showed, with Propios dropping the login's background messages.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>Screens that register data of a procedure on the server stand-in: the RCE data changes with and
    /// without document, the vulnerability request's report and its signing, the resolution of a quality change,
    /// the fingerprints of the image-taking screens, the extraordinary regularization's quality change, seeded for them
    /// (LM240904xxx, SV240904xxx).</summary>
    [Collection("Servidor")]
    public class RegistroDatosTests
    {
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The screens' own messages (the login's version check may report its unreachable update server).</summary>
        static List<string> Propios(Vistos vistos)
        {
            return vistos.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure") && m != "Idioma no registrado ").ToList();
        }

        /// <summary>
        /// Picks a datum, types its value, and presses add. With Yes as the answer, each call
        /// records one confirmation and adds or replaces one change. Dates go in ctlNuevaFecNac
        /// instead of the default ctlNuevoValor.
        /// </summary>
        static void Agregar(Form frm, string dato, string valor, string control = "ctlNuevoValor")
        {
            ComboBox combo = Pantalla.Control<ComboBox>(frm, "cmbDatoMod");
            combo.SelectedValue = dato;
            // Setting SelectedValue in code does not raise the combo's Validating, and the add
            // handler reads the datum from the Tag.
            combo.Tag = dato;   // as its Validating leaves it
            Pantalla.Control<Control>(frm, control).Text = valor;
            Pantalla.Pulsar(frm, "cmbAgregar_Click");
        }

        [Fact]
        public void ModificacionDatosConYSinDocumento_RegistranElCambioConElDatoAnterior()
        {
            List<ModificacionRce> conDoc = null, sinDoc = null;
            List<string> grilla = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // With document (type 111): the data its procedure type allows, whose table and column the full list gives.
                using (Form frm = Abrir("FrmTramModDatosConDocRCE", "LM240904001"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The combo lists only the data allowed for this procedure type, in this
                    // order, as DatoRceTipoTramite items.
                    Assert.Equal(new[] { "DOMICI", "ESTCIV", "APEPAT", "APEMAT", "NOMBRE", "TIDOVI", "NUDOVI", "TIBIOM" },
                                 Pantalla.Control<ComboBox>(frm, "cmbDatoMod").Items.Cast<DatoRceTipoTramite>().Select(d => d.sIdDato));
                    Agregar(frm, "DOMICI", "AV. BRASIL 2450");
                }
                conDoc = Globales.ServicioRemoto.ModificacionRceListarPorTramite("LM240904001");
                // Without document: a second change of the same datum replaces the first.
                using (Form frm = Abrir("FrmTramModDatosSinDocRCE", "LM240904002"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Agregar(frm, "EMAIL", "ana@correo.pe");
                    // The second change of the same datum replaces the first, so the stored list
                    // ends with a single EMAIL carrying this later value.
                    Agregar(frm, "EMAIL", "ana.lopez@correo.pe");
                    // a birth date: its previous value reads as the screen writes dates; the grid names each datum
                    Agregar(frm, "FECNAC", "21/11/1978", "ctlNuevaFecNac");
                    DataGridView g = Pantalla.Control<DataGridView>(frm, "dgvDatosMod");
                    // Cells are found by their DataPropertyName, not by position, so the on-screen
                    // column order does not matter. Each row becomes description | new | previous.
                    grilla = g.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" | ", new[] { "DescDato", "DatoNuevo", "DatoAnterior" }
                        .Select(c => r.Cells.Cast<DataGridViewCell>().First(x => g.Columns[x.ColumnIndex].DataPropertyName == c).Value))).ToList();
                }
                sinDoc = Globales.ServicioRemoto.ModificacionRceListarPorTramite("LM240904002");
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            ModificacionRce domicilio = Assert.Single(conDoc);
            // Table name, field name and description are not on the screen; they come from the
            // full datum list when the change is stored.
            Assert.Equal(new[] { "DOMICI", "JR. CUSCO 130", "AV. BRASIL 2450", "Extranjero", "Domicilio", "DOMICILIO" },
                         new[] { domicilio.IdDato, domicilio.DatoAnterior, domicilio.DatoNuevo, domicilio.NombreTabla, domicilio.NombreCampo, domicilio.DescDato });
            Assert.Equal(new[] { "EMAIL", "FECNAC" }, sinDoc.Select(c => c.IdDato));
            // The previous values come from the stored record, and the birth date is shown day
            // first, as the screen writes dates.
            Assert.Equal(new[] { "CORREO ELECTRONICO | ana.lopez@correo.pe | ana.lopez@example.org", "FECHA DE NACIMIENTO | 21/11/1978 | 09/02/1988" }, grilla);
            // Four adds with values give four confirmations and no notices.
            Assert.Equal(Enumerable.Repeat("¿ Desea agregar el cambio ?", 4), Propios(vistos));
        }

        [Fact]
        public void SolicitudVulnerable_LaRevisionRegistraElInforme_YLaFirmaLoFirma_YSinDocumentoDaSuAviso()
        {
            InformeSolicitudVulnerable registrado = null, firmado = null;
            List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListarSolicitudVulnerableV2"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Both radio buttons are set so that the search runs by request number on the
                    // review screen.
                    Control<RadioButton>(frm, "rbSolicitud").Checked = true;
                    Control<RadioButton>(frm, "rdbSolicitud").Checked = true;
                    Control<Control>(frm, "txtNumeroSolicitud").Text = "SV240904001";
                    Pulsar(frm, "btnBuscar_Click");
                    // Opens the review form FrmSolicitudVulnerableV2, which the callback below
                    // fills and saves.
                    Pulsar(frm, "btnEvalTra_Click");
                }
                registrado = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 2, nIdSolicitudVulnerable = 24001 });
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("SV240904001");
                using (Form frm = Abrir("FrmListarSolicitudVulnerableFirma"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<RadioButton>(frm, "rbSolicitud").Checked = true;
                    Control<Control>(frm, "txtNumeroSolicitud").Text = "SV240904002";
                    Pulsar(frm, "btnBuscar_Click");
                    DataGridView g = Control<DataGridView>(frm, "dgvPersonaVulnera");
                    // Only a visible cell can become CurrentCell, so the first visible cell of the
                    // first row is taken.
                    g.CurrentCell = g.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    // The double-click handler opens the signing form, whose confirmation and
                    // accept button the callback handles.
                    frm.GetType().GetMethod("dgvPersonaVulnera_CellDoubleClick", Privado).Invoke(frm, new object[] { g, new DataGridViewCellEventArgs(0, 0) });
                }
                firmado = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 2, nIdSolicitudVulnerable = 24002 });
            }, DialogResult.Yes, f => f.BeginInvoke((Action)(() =>
            {
                if (f.GetType().Name == "FrmSolicitudVulnerableV2")
                {
                    // The save, and the view before any file is set, produce the three notices
                    // that come before the success message in the expected list.
                    Pulsar(f, "btnGrabar_Click");
                    // Viewing the report before any PDF is chosen.
                    Pulsar(f, "btnCargar_Click");
                    // The report's PDF as its file chooser (btnBuscarInforme) reads it.
                    typeof(FrmSolicitudVulnerable).GetField("xArchivoDocumento", Privado).SetValue(f, new byte[] { 37, 80, 68, 70 });
                    Control<Control>(f, "txtNombreDocumento").Text = "INF-24001-2024.pdf";
                    Control<Control>(f, "txtNumeroInforme").Text = "INF-24001-2024";
                    Control<ComboBox>(f, "cmb_Acredita").SelectedIndex = 1;
                    Pulsar(f, "btnGrabar_Click");
                }
                else if (f.GetType().Name == "FrmSolicitudVulnerableFirma")
                    Control<Button>(f, "btnAceptar").PerformClick();
                // Any form still open after its steps is closed with Cancel, so the call that
                // showed it returns.
                if (f.Visible) f.DialogResult = DialogResult.Cancel;
            })));
            // After the review, the report number, state A and the file name (kept in Descripcion)
            // are stored.
            Assert.Equal(new[] { "INF-24001-2024", "A", "INF-24001-2024.pdf" }, new[] { registrado.NumeroInforme, registrado.EstadoSolicitud, registrado.Descripcion });
            // The review closes stage 91 with state F.
            Assert.Equal("F", etapas.Single(e => e.IdEtapa == 91).Estado);
            // The request signed through the signing form must now read as signed.
            Assert.True(firmado.bFirmado);
            Assert.Equal(new[] { "No se ha cargado el documento", "No ha ingresado número de informe", "No se ha cargado el documento", "Se registro el Informe correctamente",
                                 "¿Desea firmar el informe INF-24002-2024?", "Se firmó el informe correctamente." }, Propios(vistos));
        }

        [Fact]
        public void SolicitudVulnerable_BuscarUnInformeQueNoSePuedeLeer_LoAvisaYNoCargaNada()
        {
            // The temp file is created empty; it is kept open by the stream below so the screen
            // cannot read it.
            string archivo = System.IO.Path.GetTempFileName(), cargado = null;
            Vistos vistos;
            // The file is open elsewhere (kept locked here).
            using (new System.IO.FileStream(archivo, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    // Built directly, with no procedure, since only the file chooser is exercised.
                    using (FrmSolicitudVulnerable frm = new FrmSolicitudVulnerable())
                    {
                        // Opens the file dialog that the callback below drives.
                        Pulsar(frm, "btnBuscarInforme_Click");
                        cargado = Control<Control>(frm, "txtNombreDocumento").Text;
                    }
                }, DialogResult.OK, f =>
                {
                    // The open dialog: the file's name typed and Open pressed.
                    object dialogo = f.GetType().GetField("owner", Privado).GetValue(f);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", Privado).GetValue(dialogo)).Text = archivo;
                    // Queued with BeginInvoke so the click happens once the dialog is processing
                    // messages.
                    f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", Privado).GetValue(dialogo)).PerformClick));
                });
            // Deleted after the using block has released the lock.
            System.IO.File.Delete(archivo);
            // Compared unfiltered: exactly one message, the unreadable-file notice with the full
            // path.
            Assert.Equal(new[] { "No es posible leer el archivo '" + archivo + "'." }, vistos.Mensajes);
            // Nothing was loaded, so the document name stays empty.
            Assert.Equal("", cargado);
        }

        [Fact]
        public void ResolucionDir_GrabaLaResolucionNumeradaDelCambioDeCalidad_YSinDestinatarioDaSuAviso()
        {
            DocumentoOficial leida = null;
            string mensaje = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the quality change screen opens a numbered resolution (mode "4", kind "D").
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240001305", false);
                CambioCalMig ccm = Globales.ServicioRemoto.CambioCalMigLeer("LM240001305", false);
                DocumentoOficial resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240001305", "RDI");
                using (Form frm = Abrir("FrmResolucionDir", tramite, ccm, resolucion, "N", "4", "D", "", false))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The first save has no addressee yet, which gives the only message in the
                    // expected list.
                    Pulsar(frm, "cmdGrabar_Click");
                    Control<Control>(frm, "ctlDestinatario").Text = "LI WANG";
                    Control<Control>(frm, "mkdFechaEnvio").Text = "22/08/2024";
                    Pulsar(frm, "cmdGrabar_Click");
                    mensaje = Control<Control>(frm, "lblMensaje").Text;
                }
                // The saved resolution is read back as an RGE document, although it was opened
                // from the RDI one.
                leida = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240001305", "RGE");
            }, DialogResult.Yes);
            Assert.Equal(new[] { "Es Necesario indicar a quien va dirigido Oficio." }, Propios(vistos));
            Assert.Equal("Se guardó datos de Resolución Gerencia con exito", mensaje);
            // The expected number repeats the procedure number's final digits 001305.
            Assert.Equal("001305-2024-RD", leida.NumeroDoc);
            Assert.Equal(new DateTime(2024, 8, 22), leida.FechaEnvio);
            Assert.Equal("LI WANG", leida.Destinatario);
        }

        [Fact]
        public void ResolucionDir_SinNumeroNiFechaDeEnvio_GrabaLaResolucionConSuNumero()
        {
            DocumentoOficial leida = null;
            string mensaje = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240001305", false);
                CambioCalMig ccm = Globales.ServicioRemoto.CambioCalMigLeer("LM240001305", false);
                DocumentoOficial resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240001305", "RDI");
                using (Form frm = Abrir("FrmResolucionDir", tramite, ccm, resolucion, "N", "4", "D", "", false))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The send date may be left empty while no number is typed; the number is then the stored one.
                    Control<Control>(frm, "ctlDestinatario").Text = "LI WANG";
                    // With no number typed, the send date may stay empty; the save then keeps the
                    // stored number and leaves no send date.
                    Control<Control>(frm, "ctlNroOficio").Text = "";
                    Control<Control>(frm, "mkdFechaEnvio").Text = "";
                    Pulsar(frm, "cmdGrabar_Click");
                    mensaje = Control<Control>(frm, "lblMensaje").Text;
                }
                leida = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240001305", "RGE");
            }, DialogResult.Yes);
            Assert.Empty(Propios(vistos));
            Assert.Equal("Se guardó datos de Resolución Gerencia con exito", mensaje);
            Assert.Equal("001305-2024-RD", leida.NumeroDoc);
            // An empty send date is stored as null, not as a default date.
            Assert.Null(leida.FechaEnvio);
        }

        /// <summary>The case's fingerprints taken on the screen: its search, then its Registrar with the answer Yes.</summary>
        static void TomarHuellas(Form frm, string numeroTramite)
        {
            frm.Show();
            Application.DoEvents();
            Control<TextBox>(frm, "txtNumeroTramite").Text = numeroTramite;
            Pulsar(frm, "btnBuscar_Click");
            Pulsar(frm, "btnProcesar_Click");
        }

        [Fact]
        public void TomaDeImagenes_CapturaLosIndicesConElLector_YSinLectorDaSuAviso()
        {
            // Writes a 64x80 white PNG with a black ellipse, which the capture reads as the
            // scanned fingerprint through SIM_SCANNER_IMAGE.
            string imagen = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "huella-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new System.Drawing.Bitmap(64, 80))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp)) { g.Clear(System.Drawing.Color.White); g.FillEllipse(System.Drawing.Brushes.Black, 8, 8, 48, 64); }
                bmp.Save(imagen, System.Drawing.Imaging.ImageFormat.Png);
            }
            List<ImagenExtranjero> rce = null, ptp = null;
            Vistos vistos;
            try
            {
                vistos = Pantalla.Ejecutar(() =>
                {
                    ServidorEnProceso.Entrar("ADMIN", "admin123");
                    // With the variable cleared no reader is found, so this first run gives the
                    // no-reader notice and stores nothing.
                    Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
                    using (Form frm = Abrir("FrmBiometria"))
                        TomarHuellas(frm, "LM240904001");
                    // With the image set, the same screen captures fingers ID and II and ends with
                    // "Proceso realizado."
                    Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagen);
                    using (Form frm = Abrir("FrmBiometria"))
                        TomarHuellas(frm, "LM240904001");
                    rce = Globales.ServicioRemoto.ImagenExtranjeroWSQListarPorNroTramite("LM240904001", true);
                    // The PTP screen goes through the same search-and-process steps on another
                    // procedure.
                    using (Form frm = Abrir("FrmBiometriaPTP"))
                        TomarHuellas(frm, "LM240060004");
                    ptp = Globales.ServicioRemoto.ImagenExtranjeroWSQListarPorNroTramite("LM240060004", true);
                }, DialogResult.Yes);
            }
            finally
            {
                // Runs even on failure, so the variable does not leak into other tests and the
                // image file is removed.
                Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
                System.IO.File.Delete(imagen);
            }
            foreach (List<ImagenExtranjero> huellas in new[] { rce, ptp })
            {
                // Fingerprint rows (type H) must be exactly ID and II, compared after sorting.
                Assert.Equal(new[] { "ID", "II" }, huellas.Where(h => h.Tipo == "H").Select(h => h.IdDedo).OrderBy(d => d));
                // Every stored image must carry both its WSQ and its plain image content.
                Assert.All(huellas, h => { Assert.NotEmpty(h.ImagenWsq); Assert.NotEmpty(h.Imagen); });
            }
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240904001?", "No se encontró un lector de huellas conectado.",
                                 "¿Desea continuar con el trámite LM240904001?", "Coloque el dedo ID en el lector.", "Coloque el dedo II en el lector.", "Proceso realizado.",
                                 "¿Desea continuar con el trámite LM240060004?", "Coloque el dedo ID en el lector.", "Coloque el dedo II en el lector.", "Proceso realizado." }, Propios(vistos));
        }

        [Fact]
        public void RegularizacionMigratoriaEx_GrabaLaCalidadSolicitada_YSinTipoDaSuAviso()
        {
            CambioCalMig leido = null;
            string sinTipo = null, grabado = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the admission screen (Regularización Migratoria > Evaluar) opens a type-113 procedure: by its number.
                using (Form frm = Abrir("FrmRegularizacionMigratoriaEx", "LM240904003"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The first save, with no quality type chosen, shows its notice in label1
                    // instead of a message box.
                    Pulsar(frm, "CmdGrabar_Click");
                    sinTipo = Control<Control>(frm, "label1").Text;
                    // The quality as picked from its F12 list: the code in the text, its id in the
                    // Tag, and its name.
                    Control<ComboBox>(frm, "cmdTipoCalidad").Text = "R";
                    // The quality as its F12 list leaves it: the code, its id in the Tag, its name.
                    Control codigo = Control<Control>(frm, "ctlCodCalmigNueva");
                    codigo.Text = "FAM";
                    // The Tag is read as the requested quality id, so IdCalSolicitada comes back
                    // as 2.
                    codigo.Tag = 2;
                    Control<Control>(frm, "ctlCalMigNueva").Text = "FAMILIAR DE RESIDENTE";
                    Control<Control>(frm, "ctlTiempoVisa").Text = "1";
                    Pulsar(frm, "CmdGrabar_Click");
                    grabado = Control<Control>(frm, "label1").Text;
                }
                leido = Globales.ServicioRemoto.CambioCalMigLeer("LM240904003", false);
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.Equal("Debe Seleccionar el Tipo de Calidad Migratoria.", sinTipo);
            // After a successful save the label is cleared.
            Assert.Equal("", grabado);
            Assert.Empty(Propios(vistos));
            // The previous quality is 1, the requested 2 (from the Tag), the permanence 1 (from
            // ctlTiempoVisa), with type A and the flag set.
            Assert.Equal(new object[] { 1, 2, "A", 1, true }, new object[] { leido.IdCalAnterior, leido.IdCalSolicitada, leido.TipoPermanencia, leido.Permanencia, leido.PermiTempPerma });
        }

        [Fact]
        public void ModificacionDatosSinDocumento_VisualizarElCambioDeFamiliares_ListaLosDatosNuevosYActualesDelFamiliar()
        {
            List<string> filas = null;
            string cuenta = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmTramModDatosSinDocRCE", "LM240912001"))
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView cambios = Control<DataGridView>(frm, "dgvDatosMod");
                    // The handler is invoked for row 0 of the Visualizar column, as a click on
                    // that cell would do.
                    frm.GetType().GetMethod("dgvDatosMod_CellContentClick", Privado).Invoke(frm, new object[] { cambios, new DataGridViewCellEventArgs(cambios.Columns["Visualizar"].Index, 0) });
                    // Lets the family list that the handler shows appear before it is looked up.
                    Application.DoEvents();
                    // The family list opens beside the screen (not modal), with the new (D.N) and current (D.A) data.
                    using (Form lista = Application.OpenForms.Cast<Form>().Single(f => f is FrmListarFamiliarModRCE))
                    {
                        DataGridView g = Control<DataGridView>(lista, "dgDocuAdunt");
                        filas = g.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { "sDescripcionPaN", "sNombreN", "sNombre", "sIdPaisResidenciaN", "sIdPaisResidencia" }
                                                                                        .Select(c => r.Cells.Cast<DataGridViewCell>().First(x => g.Columns[x.ColumnIndex].DataPropertyName == c).Value))).ToList();
                        // label1 shows the number of listed relatives.
                        cuenta = Control<Label>(lista, "label1").Text;
                        Pulsar(lista, "cmdCerrar_Click");
                    }
                    // Closing the list leaves the data change screen open.
                    Assert.True(frm.Visible);
                }
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.Equal(new[] { "HIJO MATEO MATEO JOSE PER ESP" }, filas);
            Assert.Equal("1", cuenta);
            Assert.Empty(Propios(vistos));
        }

        [Fact]
        public void ModificacionDatosSinDocumento_EntrarEnElCambioDeFamiliares_SeleccionaElDatoFamiliares()
        {
            string dato = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmTramModDatosSinDocRCE", "LM240912001"))
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView cambios = Control<DataGridView>(frm, "dgvDatosMod");
                    // Entering row 0 selects that change's datum in the combo, which is how the
                    // family change is chosen for editing.
                    frm.GetType().GetMethod("dgvDatosMod_RowEnter", Privado).Invoke(frm, new object[] { cambios, new DataGridViewCellEventArgs(0, 0) });
                    ComboBox combo = Control<ComboBox>(frm, "cmbDatoMod");
                    dato = combo.SelectedValue + " " + combo.Text;
                }
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.Equal("TIFAMI FAMILIARES", dato);
            Assert.Empty(Propios(vistos));
        }

        /// <summary>The procedure with a Temporal status change on record, in days as the screen stores it.</summary>
        static void CambioTemporalEnDias()
        {
            // Rows are added under the server data's lock, so the server's own access does not see
            // the list while it changes. The seeded change is Temporal with 365 in days (D).
            lock (SimServer.Servidor.Datos.Cerrojo)
                SimServer.Servidor.Datos.Filas.Add(new CambioCalMig { NumeroTramite = "LM240904003", IdCalAnterior = 1, IdCalSolicitada = 409, TipoPermanencia = "D", Permanencia = 365, PermiTempPerma = true });
        }

        [Fact]
        public void RegularizacionMigratoriaEx_TemporalDeNoventaDias_VenceNoventaDiasTrasLaAprobacion()
        {
            string propuesto = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                CambioTemporalEnDias();
                using (Form frm = Abrir("FrmRegularizacionMigratoriaEx", "LM240904003"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The clerk picks Resident, then Temporal, and enters 90 as its duration.
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "R";
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "T";
                    propuesto = Control<Label>(frm, "label3").Text + " " + Control<Control>(frm, "ctlTiempoVisa").Text;
                    Control<Control>(frm, "ctlCodCalmigNueva").Text = "PTP";
                    Control<Control>(frm, "ctlCodCalmigNueva").Tag = 409;
                    Control<Control>(frm, "ctlTiempoVisa").Text = "90";
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    // The typed expiry is not what is stored: the save computes it from the
                    // approval date plus the 90 days typed.
                    Control<Control>(frm, "ctlFechaVenci").Text = "15/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.Equal("DIAS 365", propuesto);
            // 90 days on from the typed approval date, with the typed expiry ignored.
            Assert.Equal(new DateTime(2024, 10, 30), Globales.ServicioRemoto.CambioCalMigLeer("LM240904003", false).FechaVencimiento);
        }

        [Fact]
        public void RegularizacionMigratoriaEx_TemporalGuardadoEnDias_AlVolverAGrabarVenceEsosDiasTrasLaAprobacion()
        {
            string unidad = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                CambioTemporalEnDias();
                using (Form frm = Abrir("FrmRegularizacionMigratoriaEx", "LM240904003"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // With no change to the type, the stored Temporal change shows its unit as
                    // DIAS.
                    unidad = Control<Label>(frm, "label3").Text;
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "15/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.Yes, f => { if (f.GetType().Name == "FrmTramiteBuscar") Pantalla.Pulsar(f, "cmdAceptar_Click"); });
            Assert.Equal("DIAS", unidad);
            // Re-saving the stored 365 days gives an expiry 365 days after the typed approval
            // date, not the typed expiry.
            Assert.Equal(new DateTime(2025, 8, 1), Globales.ServicioRemoto.CambioCalMigLeer("LM240904003", false).FechaVencimiento);
        }
    }
}
