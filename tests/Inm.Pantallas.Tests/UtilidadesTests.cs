/*
 * Runs the Utilidades, Secretaría and background-check screens end to end against the in-process
 * server. Each test logs in as ADMIN inside Pantalla.Ejecutar, which first reseeds the store. The
 * screen is then opened by its constructor or, for internal types, through Abrir, and its fields
 * are filled by name and its handlers fired with Pulsar. Ejecutar answers every message box with
 * the DialogResult given (Yes where a screen asks to confirm), passes other modal dialogs to the
 * optional callback and records report previews. What a screen saved is read back through
 * Globales.ServicioRemoto, and assertions run after the screen thread has ended.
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
    /// <summary>The Utilidades menu's screens of part 013 (and the toolbar's Secretaría and background-check
    /// screens) doing their work on the server stand-in, opened as their menu handlers open them.</summary>
    [Collection("Servidor")]
    public class UtilidadesTests
    {
        [Fact]
        public void Restricciones_BuscarPorApellido_HallaLaRestriccionRegistrada()
        {
            ExtranjeroNoTramites hallada = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmRestriccionExtranjero frm = new FrmRestriccionExtranjero())
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtFiltro").Text = "WANG";
                    Pulsar(frm, "btnBuscar_Click");
                    // Assert.Single fails if the filter matches no row or more than one. The bound
                    // item is kept so that it can be checked outside the thread.
                    hallada = (ExtranjeroNoTramites)Assert.Single(Pantalla.Control<DataGridView>(frm, "dgvDatos").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                }
            });
            // An empty list shows that the search opened no message box at all.
            Assert.Empty(vistos.Mensajes);
            Assert.Equal("E55667788", hallada.sNroDocumento);
            Assert.Equal("MANDATO JUDICIAL", hallada.bMotivosRestriccion);
        }

        [Fact]
        public void TipoCambio_SinValores_DaSuAviso_YConValoresSeGrabaYSeLeeDeVuelta()
        {
            TipoCambio leido = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmTipoCambio frm = new FrmTipoCambio())
                {
                    frm.Show();
                    // The first press comes before either value is set and draws the validation
                    // notice. The second press, after both are filled in, saves them.
                    Pantalla.Pulsar(frm, "btnGrabar_Click");
                    Pantalla.Control<NumericUpDown>(frm, "nudCompra").Value = 3.712m;
                    Pantalla.Control<NumericUpDown>(frm, "nudVenta").Value = 3.725m;
                    Pantalla.Pulsar(frm, "btnGrabar_Click");
                }
                // This read runs after the form is disposed, so the values come from the server's
                // store and not from the controls. The key is today's date written dd/MM/yyyy.
                leido = Globales.ServicioRemoto.TipoCambioLeer(DateTime.Today.ToString("dd/MM/yyyy"));
            });
            // Order matters here: the notice from the first press comes before the confirmation
            // from the second.
            Assert.Equal(new[] { "Ingrese el tipo de cambio de compra y de venta.", "Tipo de cambio registrado." }, vistos.Mensajes);
            // Decimals compare exactly, so any rounding of the three decimal places on the way to
            // the store would show here.
            Assert.Equal(3.712m, leido.nCompra);
            Assert.Equal(3.725m, leido.nVenta);
        }

        [Fact]
        public void RetrocederEtapa_EtapaFinalizadaMarcada_VuelveAIniciada()
        {
            EtapaTramiteInm evaluacion = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmAdmEtapa frm = new FrmAdmEtapa("LM240000801"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The evaluation (17) is ticked; under Mono the bound grid drops the 0 RowsAdded seeds.
                    foreach (DataGridViewRow fila in Pantalla.Control<DataGridView>(frm, "gridEtapasTramite").Rows)
                        fila.Cells["seleccionar"].Value = ((EtapaTramiteInm)fila.DataBoundItem).IdEtapa == 17 ? "1" : "0";
                    // With only stage 17 ticked, the retreat acts on that stage alone. The other
                    // rows carry "0", so they are left as they are.
                    Pantalla.Pulsar(frm, "cmdRetroceder_Click");
                }
                evaluacion = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000801").Single(x => x.IdEtapa == 17);
            }, DialogResult.Yes);
            Assert.Equal(new[] { "¿ Desea Retroceder las Etapas Seleccionadas ?" }, vistos.Mensajes);
            Assert.Equal("I", evaluacion.Estado);
            Assert.Null(evaluacion.FechaHoraFin);
        }

        [Fact]
        public void CambioDeDependencia_YPasarA_GrabanLaNuevaDependenciaYElEnvio()
        {
            TramiteInm tramite = null;
            RutaTramite ruta = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmManCambioSede frm = new FrmManCambioSede())
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000802";
                    Pulsar(frm, "btnBuscar_Click");
                    // The dependency is chosen by its value as text, matching IdDepOrigen, which
                    // the final assertion expects to read "25".
                    Pantalla.Control<ComboBox>(frm, "cboDependencia").SelectedValue = "25";
                    Pulsar(frm, "btnProcesar_Click");
                }
                // The second screen runs in the same Ejecutar with no reseed between, so it works
                // on the procedure the first one just changed.
                using (FrmTramitePasar frm = new FrmTramitePasar())
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000802";
                    Pulsar(frm, "btnBuscar_Click");
                    Pulsar(frm, "btnProcesar_Click");
                }
                tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240000802", false);
                // IdUltimoEvento leads to the route record written by the send. .Value throws if
                // the procedure has no last event.
                ruta = Globales.ServicioRemoto.RutaTramiteLeer(tramite.IdUltimoEvento.Value);
            }, DialogResult.Yes);
            Assert.Equal("25", tramite.IdDepOrigen);
            // The destination area and dependency come from the send. The origin checked above
            // comes from the dependency change.
            Assert.Equal("INM", ruta.IdAreaDestino);
            Assert.Equal("27", ruta.IdDepDestino);
            // Each screen asks once and confirms once, so the same pair appears twice, in the
            // order the screens ran.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240000802?", "Proceso realizado.", "¿Desea continuar con el trámite LM240000802?", "Proceso realizado." }, vistos.Mensajes);
        }

        [Fact]
        public void Secretaria_DistribuyeElTramiteRecibido_EImprimeLaDistribucion()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListaSecretaria"))
                {
                    frm.Show();
                    // The start date lies before the seeded procedures, so they fall within the
                    // range. With Filtrar and Distribuir checked, the Click handler loads the
                    // procedures to distribute.
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 1, 1);
                    Pantalla.Control<CheckBox>(frm, "ctlFiltrar").Checked = true;
                    Pantalla.Control<RadioButton>(frm, "ctlDistribuir").Checked = true;
                    Pantalla.Pulsar(frm, "ctlDistribuir_Click");
                    // The received procedure (its last event the reception, 115) is ticked and given to REVISOR (2).
                    DataGridViewRow fila = Pantalla.Control<DataGridView>(frm, "ctlTablaTramites").Rows.Cast<DataGridViewRow>()
                        .Single(r => ((TramiteInm)r.DataBoundItem).NumeroTramite == "LM240000801");
                    // The selection cell takes the text "1", the same form the other grids in
                    // these tests use for a ticked row.
                    fila.Cells["SeleccionColumn"].Value = "1";
                    // Assigning an operator with the picker cancelled leaves the row without one, so it is not sent.
                    fila.DataGridView.CurrentCell = fila.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Pantalla.Pulsar(frm, "asignarAToolStripMenuItem_Click");
                    // The first process finds the ticked row with no operator and shows the notice
                    // that it cannot be distributed. Nothing is sent.
                    Pantalla.Pulsar(frm, "cmdProcesar_Click");
                    // Operator 2 is written straight into the row's cell, so the second process
                    // has an operator and sends the row.
                    fila.Cells["IdOperadorColumn"].Value = "2";
                    Pantalla.Pulsar(frm, "cmdProcesar_Click");
                }
                // Checked on the server: the procedure is now among those sent to user 2.
                Assert.Contains(Globales.ServicioRemoto.TramiteInmListarEnviadosAUsuario(2), t => t.NumeroTramite == "LM240000801");
            }, DialogResult.Yes, f => f.DialogResult = DialogResult.Cancel);
            Assert.Contains("El Tramite LM240000801 no tiene usuario asignado, no puede distribuirse", vistos.Mensajes);
            // "1 de 1" shows that the second run counted only the one ticked row and that it went
            // through.
            Assert.Contains("Se distribuyeron satisfactoriamente 1 de 1 seleccionados", vistos.Mensajes);
            // Exactly one preview is expected, the distribution listing. Its ReportSource text
            // holds the report name and the rows as JSON-like pairs.
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"rptDistribuirExpediente\"", reporte);
            Assert.Contains("\"NumeroTramite\": \"LM240000801\"", reporte);
        }

        [Fact]
        public void DesbloqueoAntecedentes_SinObservacionDaSuAviso_YLaVerificacionPositivaSeGraba()
        {
            VerificacionAntecedentesInm leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmDesbloqueoVerificacionAntecedentes"))
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtFiltro").Text = "LM240000801";
                    Pantalla.Pulsar(frm, "btnBuscarExpedinte_Click");
                    DataGridView grid = Pantalla.Control<DataGridView>(frm, "dgwTramitesConsultados");
                    // The first found row is made current before the labels are read and before
                    // Positivo acts.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Assert.Equal("LI", Pantalla.Control<Label>(frm, "lblNombres").Text);
                    // The first press, with no observations, draws the required-field notice. The
                    // second, with text typed, records the positive result.
                    Pantalla.Pulsar(frm, "cmdPositivo_Click");
                    Pantalla.Control<TextBox>(frm, "txtObservaciones").Text = "SIN ANTECEDENTES";
                    Pantalla.Pulsar(frm, "cmdPositivo_Click");
                }
                leida = Globales.ServicioRemoto.getConsultaVerificacionPorTramite("LM240000801");
            }, DialogResult.Yes);
            // Only the first and last messages are pinned. Any questions the save asks in between
            // are answered Yes and not checked.
            Assert.Equal("El campo observaciones es requerido, ingrese un texto.", vistos.Mensajes[0]);
            Assert.Equal("Se grabaron los datos correctamente.", vistos.Mensajes.Last());
            Assert.Equal(4, leida.nIdEstadoVerificacion);   // ESTADO_VERIFICADO_POSITIVO
            Assert.Equal("SIN ANTECEDENTES", leida.sObservaciones);
        }

        [Fact]
        public void ConstanciaDeCita_ImprimeLosDatosDeLaCitaBiometrica()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the file viewer's appointment button opens it for the case loaded.
                using (FrmOpcionesCitas frm = new FrmOpcionesCitas("LM240000801"))
                {
                    frm.Show();
                    // The biometric data button builds the appointment certificate. Ejecutar reads
                    // the preview's source and closes it, so Pulsar returns.
                    Pantalla.Pulsar(frm, "btnDatosBiometricos_Click");
                }
            });
            // The expected texts are matched exactly, including the trailing space after the name
            // and the dd/MM/yyyy date.
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"sNombres\": \"LI WANG \"", reporte);
            Assert.Contains("\"sFechaCita\": \"20/08/2024\"", reporte);
            Assert.Contains("\"sFechaHorarioCita\": \"09:00 - 09:30\"", reporte);
        }

        [Fact]
        public void ObservacionesDeConsulta_MuestraElTramiteYSuEvaluadorAsignado()
        {
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the change-of-status screen opens it to show a reviewer's remarks (type 58, evaluator 2).
                using (FrmObservacionAllInm frm = new FrmObservacionAllInm("Revisores/Evaluadores: Observaciones.   LM240000801", 58, "FALTA CONTRATO", 2, "1"))
                {
                    // Type 58 and the number given yield the title, and evaluator 2 yields the
                    // name shown. The remarks box opens read-only for viewing.
                    frm.Show();
                    Assert.Equal("CAMBIO DE CALIDAD MIGRATORIA : LM240000801", Pantalla.Control<Label>(frm, "lblTitulo2").Text);
                    Assert.Equal("Evaluador Asignado: REVISOR DE EXPEDIENTES", Pantalla.Control<Label>(frm, "lblOperador").Text);
                    Assert.True(Pantalla.Control<TextBox>(frm, "txtObser").ReadOnly);
                }
            });
        }

        [Fact]
        public void CitaVisaHumanitaria_AceptarDevuelveLaCitaDelDocumento()
        {
            CitaVisaHumanitaria cita = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The person is read from the server first, because the screen takes the Persona
                // itself along with the document type and number.
                Persona persona = Globales.ServicioRemoto.PersonaLeer(new Guid("6f1c2a40-0000-4000-8000-000000000001"));
                using (FrmConsultaCitaVisaHumanitaria frm = new FrmConsultaCitaVisaHumanitaria(persona, "PAS", "V1234567"))
                {
                    frm.Show();
                    // DoEvents lets the screen finish loading the appointment before Aceptar is
                    // clicked.
                    Application.DoEvents();
                    // PerformClick goes through the button's own Click, so the form sets
                    // DialogResult and oCita just as a user's click would.
                    Pantalla.Control<Button>(frm, "btnAceptar").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    cita = frm.oCita;
                }
            });
            Assert.Equal("VH2400801", cita.sCodCitaWeb);
            Assert.Equal(new DateTime(2024, 9, 2), cita.dFechaCita);
        }

        [Fact]
        public void Secretaria_AsignarSinReferenciaDaSuAviso_YConReferenciaEnviaAlOperadorElegido()
        {
            RutaTramite ruta = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListaSecretaria"))
                {
                    frm.Show();
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 1, 1);
                    // ctlTodos together with the filter lists the procedures from the start date,
                    // and ctlFiltrar_Click reloads the grid with them.
                    Pantalla.Control<RadioButton>(frm, "ctlTodos").Checked = true;
                    Pantalla.Control<CheckBox>(frm, "ctlFiltrar").Checked = true;
                    Pantalla.Pulsar(frm, "ctlFiltrar_Click");
                    DataGridView grid = Pantalla.Control<DataGridView>(frm, "ctlTablaTramites");
                    // Making a cell of that row current picks the procedure the context menu's
                    // Asignar acts on.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((TramiteInm)r.DataBoundItem).NumeroTramite == "LM240000803").Cells[1];
                    // Asignar asks to confirm (answered Yes), then opens the operator list and the
                    // reference dialog. The callback below handles both.
                    Pantalla.Pulsar(frm, "asignarAToolStripMenuItem_Click");
                }
                ruta = Globales.ServicioRemoto.RutaTramiteLeer(Globales.ServicioRemoto.TramiteInmLeer("LM240000803", false).IdUltimoEvento.Value);
            }, DialogResult.Yes, f =>
            {
                // The operator picker is matched by the start of its type name.
                if (f.GetType().Name.StartsWith("FrmListaSmall"))
                {
                    // The operators of the area: REVISOR is picked.
                    DataGridView usuarios = Pantalla.Control<DataGridView>(f, "ctlDataGridView");
                    usuarios.CurrentCell = usuarios.Rows.Cast<DataGridViewRow>().Single(r => ((Usuario)r.DataBoundItem).Login == "REVISOR").Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Pantalla.Pulsar(f, "cmdAceptar_Click");
                }
                else
                {
                    Assert.Equal("FrmSolicitaReferencia", f.GetType().Name);
                    // The handlers are posted so that they run once the dialog's modal loop is
                    // under way. The first Aceptar, with no reference, draws a notice that the
                    // timer answers before the text is typed.
                    f.BeginInvoke(new Action(() =>
                    {
                        Pantalla.Pulsar(f, "cmdAceptar_Click");
                        Pantalla.Control<TextBox>(f, "ctlReferencia").Text = "expediente urgente";
                        Pantalla.Pulsar(f, "cmdAceptar_Click");
                    }));
                }
            });
            // These are the only two boxes shown: the confirmation, then the empty-reference
            // notice from the first Aceptar.
            Assert.Equal(new[] { "¿ Desea Asignar el Expediente ?", "Ingrese la referencia." }, vistos.Mensajes);
            // User 2 is the operator picked in the list. The reference is stored upper-cased as
            // the route's observations.
            Assert.Equal(2, ruta.IdUsrDestino);
            Assert.Equal("EXPEDIENTE URGENTE", ruta.Observaciones);
        }

        [Fact]
        public void DocumentosAdjuntos_ListaLosDelTramite_YVerSinArchivoDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the CE screens open it for their procedure.
                using (FrmDocumentosAdjuntos frm = new FrmDocumentosAdjuntos("LM240000801"))
                {
                    frm.Show();
                    DataGridView grid = Pantalla.Control<DataGridView>(frm, "ctlDocumentosDataGridView");
                    // The seed gives this procedure exactly one attached document, with no file
                    // stored for it.
                    DocumentoAdjunto doc = (DocumentoAdjunto)Assert.Single(grid.Rows.Cast<DataGridViewRow>()).DataBoundItem;
                    Assert.Equal("COPIA DEL PASAPORTE", doc.DescRequisito);
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    // Ver on that current row finds no file and shows its notice rather than
                    // opening a viewer.
                    Pantalla.Pulsar(frm, "cmdVer_Click");
                }
            });
            Assert.Equal(new[] { "El documento no tiene archivo adjunto." }, vistos.Mensajes);
        }

        [Fact]
        public void VisualizarExpediente_PorNumero_MuestraAlSolicitanteYSusRequisitos()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmVisualizarExpediente"))
                {
                    frm.Show();
                    // As the menu opens it, empty: the number typed is read on Enter, pressed as the keyboard delivers it.
                    TextBox numero = Pantalla.Control<TextBox>(frm, "ctlTramite");
                    numero.Text = "LM240000801";
                    // ProcessCmdKey is called with a WM_KEYDOWN (0x100) message for Return, the
                    // path a real key press takes. Setting Text alone loads nothing.
                    typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(numero, new object[] { Message.Create(numero.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero), Keys.Return });
                    Assert.Equal("WANG", Pantalla.Control<Label>(frm, "lblApellido").Text);
                    Assert.Equal("CHINA", Pantalla.Control<Label>(frm, "lblNacionalidad").Text);
                    DataGridView requisitos = Pantalla.Control<DataGridView>(frm, "dgwRequisitoTramite");
                    Assert.Equal("COPIA DEL PASAPORTE", ((ExpedienteRevisorDetalle)Assert.Single(requisitos.Rows.Cast<DataGridViewRow>()).DataBoundItem).NomRequisito);
                }
            });
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void VisualizarExpediente_ConstanciaCitaSinConstancia_DaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmVisualizarExpediente"))
                {
                    frm.Show();
                    TextBox numero = Pantalla.Control<TextBox>(frm, "ctlTramite");
                    numero.Text = "LM240000801";
                    // Calling OnKeyDown with Enter raises the box's KeyDown, which loads the case
                    // just as the key message does in the test above.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(numero, new object[] { new KeyEventArgs(Keys.Enter) });
                    // The stand-in holds no online appointment certificate for the case.
                    Pulsar(frm, "btnConstanciaCita_Click");
                }
            });
            Assert.Equal(new[] { "No se tiene Adjunto ninguna constancia de Cita en Línea generadas." }, vistos.Mensajes);
        }

        [Fact]
        public void VisualizarExpediente_SinRevisorAsignado_CargaElExpediente()
        {
            // Each flag starts opposite to the expected outcome, so every assertion shows that the
            // value was actually read from the screen.
            bool imprimir = false, oficio = true, cita = true;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A case file listed under its number with no reviewer record for it yet (the stand-in reads the
                // reviewer by procedure number, which this row leaves empty).
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new ExpedienteRevisor { nIdverifExp = 802, sNumeroExpediente = "LM240000802", nIdTipoTramite = 2, idDependencia = "27", bActivo = true, uIdPersona = new Guid("6f1c2a40-0000-4000-8000-000000000003") });
                using (Form frm = Abrir("FrmVisualizarExpediente"))
                {
                    frm.Show();
                    TextBox numero = Pantalla.Control<TextBox>(frm, "ctlTramite");
                    numero.Text = "LM240000802";
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(numero, new object[] { new KeyEventArgs(Keys.Enter) });
                    Assert.Equal("WANG", Pantalla.Control<Label>(frm, "lblApellido").Text);
                    // With no reviewer record, printing stays enabled while the office letter and
                    // appointment certificate buttons stay hidden.
                    imprimir = Pantalla.Control<Button>(frm, "btnImprimir").Enabled;
                    oficio = Pantalla.Control<Button>(frm, "btnVerOficio").Visible;
                    cita = Pantalla.Control<Button>(frm, "btnConstanciaCita").Visible;
                }
            });
            Assert.True(imprimir);
            Assert.False(oficio);
            Assert.False(cita);
        }

        [Fact]
        public void VisualizarExpediente_BotonesSinExpedienteCargado_NoHacenNada()
        {
            var abiertas = new System.Collections.Generic.List<string>();
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmVisualizarExpediente"))
                {
                    frm.Show();
                    // The number is typed but Enter is never delivered, so no case is loaded
                    // before the buttons are clicked.
                    Pantalla.Control<TextBox>(frm, "ctlTramite").Text = "LM240000103";
                    foreach (string boton in new[] { "cmdBuscarNotificaciones", "cmdVerPagos", "btnVerOficio", "btnConstanciaCita", "btnImprimir" })
                        Pantalla.Control<Button>(frm, boton).PerformClick();
                }
            }, DialogResult.OK, f => { abiertas.Add(f.GetType().Name); f.BeginInvoke(new Action(() => f.Close())); });
            Assert.Empty(abiertas);
        }

        [Fact]
        public void VisualizarExpediente_InformacionComplementariaSinNivelEducativo_GeneraElPdf()
        {
            byte[] pdf = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // CARLOS's supplementary PTP form, with no education level stored.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // A parameter row is added alongside the form so that the education level list
                    // has an entry while the form's own level is null.
                    SimServer.Servidor.Datos.Filas.Add(new Parametro { idparametro = "9601", Nombre = "PTP_NIV_EDU_00", Valor = "1", Descripcion = "PRIMARIA" });
                    SimServer.Servidor.Datos.Filas.Add(new InformacionComplementaria
                    {
                        nIdInfoComplementariaPTP = 602, sNumeroTramite = "LM240060005", sPaterno = "PEREZ", sNombre = "CARLOS",
                        sCabello = 1, sOjos = 3, sReligion = "CAT", sEstadoCivil = "S", sOcupacion = "ING", sNivelEducativo = null
                    });
                }
                using (Form frm = Abrir("FrmVisualizarExpediente"))
                {
                    frm.Show();
                    // The private generator is called by reflection with the procedure number. It
                    // returns the PDF bytes rather than opening a preview, so Reportes stays
                    // empty.
                    pdf = (byte[])frm.GetType().GetMethod("GenerarPdfInformacionComplementaria", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { "LM240060005" });
                }
            });
            Assert.Empty(vistos.Mensajes);
            // No message and a non-null result show that a null education level still produces the
            // document.
            Assert.NotNull(pdf);
        }

        [Fact]
        public void OrdenCobranza_GrabaElImporte_SeLeeDeVuelta_YSeImprime()
        {
            OrdenCobranza leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the payments control opens it for its procedure (the template of type 1 gives its payment types).
                using (Form frm = Abrir("FrmOrdenCobranza", Globales.ServicioRemoto.TramiteInmLeer("LM240000803", true)))
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "ctlImporte").Text = "150";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    // This read runs while the form is still open, between saving and printing.
                    leida = Globales.ServicioRemoto.OrdenCobranzaLeerNumTramite("LM240000803");
                    Pantalla.Pulsar(frm, "cmdImprimir_Click");
                }
            });
            Assert.Equal(150m, leida.Importe);
            // The payment type comes from the type-1 template the procedure carries, not from
            // anything typed on the screen.
            Assert.Equal("01", leida.IdTipoPago);
            // Exactly one preview is expected, the printed order. Its source text carries the
            // amount as "150", the same text typed into the form.
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"rptOrdenCobranza\"", reporte);
            Assert.Contains("\"Numero Tramite\": \"LM240000803\"", reporte);
            Assert.Contains("\"Monto\": \"150\"", reporte);
        }
    }
}
