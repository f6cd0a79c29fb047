/*
 * Drives the rest of the Procesos menu through the in-process server. Each test logs in as ADMIN,
 * opens a form as its menu entry would, fills its controls and calls its click handlers by name,
 * then checks the data read back through Globales.ServicioRemoto. Pantalla.Ejecutar runs each
 * scenario, hands any modal search dialog to the dialogo callback, and returns what the screens
 * showed as Vistos, whose Mensajes and Reportes the asserts compare. Several tests first trigger a
 * validation warning with an empty field and then repeat the action with a value, so the expected
 * message lists keep that order. The class is in the Servidor collection, so xUnit runs it one at
 * a time with the other classes of that collection.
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
    /// <summary>The rest of the Procesos menu (cancellations, documents, vulnerability requests, receipts release)
    /// on the server stand-in, each screen made as its menu entry makes it.</summary>
    [Collection("Servidor")]
    public class ProcesosTests
    {
        /// <summary>The screen's messages, without the login's update check (Secure's 5-second timer asks the
        /// update server, which this machine lacks).</summary>
        static List<string> Propios(Vistos v)
        {
            // Drops every message that starts with the connect-failure prefix and keeps the rest
            // in order, because several asserts compare the whole list exactly.
            return v.Mensajes.Where(m => !m.StartsWith("Error: ConnectFailure")).ToList();
        }

        [Fact]
        public void CancelacionResidencia_GrabaElPlazoDeSalida_YSinFichaDaSuAviso()
        {
            // Set inside the scenario lambda and checked only after Ejecutar returns.
            Prorroga leida = null;
            DateTime plazo = DateTime.MinValue;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Thirty days past the server's date, with the time cut off by Date, so the stored
                // FechaVencimiento can be compared to it exactly and Dias comes out as 30.
                plazo = Globales.ServicioRemoto.FechaActual().Date.AddDays(30);
                using (Form frm = Abrir("FrmResidenciaCancelacion"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<DateTimePicker>(frm, "ctlFechaSalida").Value = plazo;
                    // With an empty slip number the first save stops at its warning; the second
                    // click, with FS-0703, is the one that writes.
                    Control<Control>(frm, "ctlNroFicha").Text = "";
                    Pulsar(frm, "cmdGrabar_Click");
                    Control<Control>(frm, "ctlNroFicha").Text = "FS-0703";
                    Pulsar(frm, "cmdGrabar_Click");
                }
                // Read back after the form is disposed, so the asserts see what the server stored
                // rather than what the form holds.
                leida = Globales.ServicioRemoto.ProrrogaLeer("LM240000703", true);
            }, dialogo: f =>
            {
                // The procedure search the screen opens on load: by number, then Aceptar.
                Control<Control>(f, "ctlNumeroExpediente").Text = "LM240000703";
                Pulsar(f, "cmdBuscarExpendiente_Click");
                Pulsar(f, "cmdAceptar_Click");
            });
            // Exactly two messages: the warning from the empty save, then the success of the
            // second.
            Assert.Equal(new[] { "Ingrese el número de la Ficha de Salida para continuar.", "Se grabaron los datos con éxito" }, Propios(vistos));
            Assert.Equal(30, leida.Dias);
            Assert.Equal(plazo, leida.FechaVencimiento);
            Assert.Equal("FSD", leida.IdDocumento);
        }

        [Fact]
        public void CancelacionResidencia_TrasEnviarLaOrdenPorCorreo_ImprimirMuestraLaVistaPrevia()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The state is changed on the server before the form is opened, so the form loads
                // the procedure already in state A.
                Globales.ServicioRemoto.TramiteInmActualizarEstadoActual("LM240000703", "A", 66);   // approved
                using (Form frm = Abrir("FrmResidenciaCancelacion"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<CheckBox>(frm, "chkEnviarOrdenSalida").Checked = true;   // the order sent once by email
                    // With the email box checked, the exit-slip button first asks for
                    // confirmation, and the DialogResult.Yes passed to Ejecutar answers it.
                    Pulsar(frm, "cmdFichaSalida_Click");
                }
            }, DialogResult.Yes, f =>
            {
                Control<Control>(f, "ctlNumeroExpediente").Text = "LM240000703";
                Pulsar(f, "cmdBuscarExpendiente_Click");
                Pulsar(f, "cmdAceptar_Click");
            });
            // The send signs once (the stand-in signs nothing); the print after it goes to the preview.
            string sinDocumento = "Por favor debería registrar el Tipo y Número de Documento principal de la persona";
            // The missing-document message appears twice, once before the signing result and once
            // after it.
            Assert.Equal(new[] { "Se enviará un correo electrónico.¿Desea Continuar?", sinDocumento, "No se firmó correctamente", sinDocumento }, Propios(vistos));
            // One report only: the preview produced by the print.
            Assert.Single(vistos.Reportes);
        }

        [Fact]
        public void ListaRD_PeriodoSinRDI_ListaLasResolucionesRIN()
        {
            int filas = -1;
            // The Vistos result is not needed here; only the grid's row count is checked.
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A resolution of type RIN in a fortnight that has no RDI.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new DocumentoOficial { IdDocOficial = "000709", Ano = "2024", IdDependencia = "27", NumeroTramite = "LM240000701",
                        IdDocumento = "RIN", NumeroDoc = "000709-2024-IN", FechaEmision = new DateTime(2024, 9, 10, 10, 0, 0), Activo = true });
                // The resolution row is added under Datos.Cerrojo before the form opens, so the
                // form's query can find it.
                using (Form frm = Abrir("FrmListaResolucionDirectoral"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 9, 1);
                    // The window from 1 to 15 September covers the emission on 10 September. No
                    // search is clicked, so the count depends on the date change reloading the
                    // grid.
                    Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 9, 15);
                    filas = Control<DataGridView>(frm, "ctlTabla").Rows.Count;
                }
            });
            // One row: the RIN resolution 000709.
            Assert.Equal(1, filas);
        }

        [Fact]
        public void Documentos_ListaRDImprimeLaDelPeriodo_YLaCedulaDeNotificacionSeRegistraYApruebaElTramite()
        {
            TramiteInm tramite = null;
            List<DocumentoOficial> documentos = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListaResolucionDirectoral"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 8, 1);
                    Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 8, 15);
                    // The first half of August holds one resolution, and that row is what the
                    // print reports.
                    Assert.Single(Control<DataGridView>(frm, "ctlTabla").Rows);
                    Pulsar(frm, "cmdImprimir_Click");
                }
                // The certificate of a quality change, as the reviewer's screen opens it (current and requested quality).
                using (Form frm = new FrmCedulaNotificacion("AR2400000705", 1, 2, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control referencia = Control<Control>(frm, "ctlIdDocumentoRef");
                    Assert.Equal("TAM", referencia.Text);
                    // Clearing the reference makes the first save fail with the
                    // incomplete-reference warning. Restoring TAM lets the second save register
                    // the certificate.
                    referencia.Text = "";
                    Pulsar(frm, "cmdGuardar_Click");
                    referencia.Text = "TAM";
                    Pulsar(frm, "cmdGuardar_Click");
                }
                tramite = Globales.ServicioRemoto.TramiteInmLeer("AR2400000705", false);
                documentos = Globales.ServicioRemoto.DocumentoOficialListarPorTramite("AR2400000705");
            }, DialogResult.Yes);
            // The print is the only report. Its serialized text is matched piece by piece against
            // the listed resolution of LM240000701.
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"rptListaRD\"", reporte);
            Assert.Contains("\"Dependencia\": \"LIMA\"", reporte);
            Assert.Contains("\"NumTramite\": \"LM240000701\", \"Documento\": null, \"NumDoc\": \"000701\"", reporte);
            Assert.Contains("\"Sumilla\": \"CANCELACION DE RESIDENCIA\", \"Destinatario\": \"CARLOS PEREZ GOMEZ\"", reporte);
            Assert.Contains("\"Estado\": \"F\", \"TipoTram\": \"PRORROGA DE RESIDENCIA\", \"Sigla\": \"PRR\"", reporte);
            // A single document for AR2400000705 shows the failed first save wrote nothing.
            DocumentoOficial cedula = Assert.Single(documentos);
            Assert.Equal("CEDULANOTIFSM", cedula.IdDocumento);
            Assert.Equal("TAM", cedula.IdDocRef);
            // Registering the certificate leaves the procedure in state A.
            Assert.Equal("A", tramite.EstadoActual);
            // Only the first message is pinned; any later ones are not compared.
            Assert.Equal("Ingrese datos completos del documento de referencia", Propios(vistos).First());
        }

        [Fact]
        public void SolicitudesPorVulnerabilidad_LaBandejaHallaPorTitularYAbreSuRevision_YFirmaHallaPorInforme()
        {
            string abierta = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListarSolicitudVulnerableV2"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A search with no name comes first, for the required-name warning, which is
                    // the only message expected.
                    Pulsar(frm, "btnBuscar_Click");
                    Control<Control>(frm, "txtNombres").Text = "CARLOS";
                    Control<Control>(frm, "txtPaterno").Text = "PEREZ";
                    Pulsar(frm, "btnBuscar_Click");
                    // The label confirms one match for CARLOS PEREZ before its evaluation is
                    // opened.
                    Assert.Equal("Se encontraron 1 registros", Control<Control>(frm, "LblTotal").Text);
                    // Opens the review as a modal dialog; the dialogo callback records which form
                    // and request it shows, then closes it.
                    Pulsar(frm, "btnEvalTra_Click");
                }
                using (Form frm = Abrir("FrmListarSolicitudVulnerableFirma"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The report-number radio makes the search use txtInforme.
                    Control<RadioButton>(frm, "rbNumeroInforme").Checked = true;
                    Control<Control>(frm, "txtInforme").Text = "INF-0702-2024";
                    Pulsar(frm, "btnBuscar_Click");
                    DataGridView g = Control<DataGridView>(frm, "dgvPersonaVulnera");
                    // The search by report finds SV2400000702, a different request from the
                    // SV2400000701 opened from the tray.
                    Assert.Equal("SV2400000702", ((SolicitudVulnerable)Assert.Single(g.Rows.Cast<DataGridViewRow>()).DataBoundItem).sNumeroSolicitud);
                }
            }, dialogo: f =>
            {
                abierta = f.GetType().Name + " " + Control<Control>(f, "txtSolNumeroSolicitud").Text;
                // Setting DialogResult is queued with BeginInvoke, so it runs from the dialog's
                // own message loop after the callback returns and closes the dialog with Cancel.
                f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
            });
            Assert.Equal("FrmSolicitudVulnerableV2 SV2400000701", abierta);
            Assert.Equal(new[] { "El nombre es obligatorio" }, Propios(vistos));
        }

        [Fact]
        public void LiberarRecibo_HallaElTramiteYApruebaSuEtapa_YSinNumeroDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmLiberarRecibo"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // An empty procedure number first, for its warning.
                    Pulsar(frm, "btnBuscar_Click");
                    Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000702";
                    Pulsar(frm, "btnBuscar_Click");
                    // Processing asks to continue with the procedure found; the Yes from Ejecutar
                    // answers it, and the process completes.
                    Pulsar(frm, "btnProcesar_Click");
                }
            }, DialogResult.Yes);
            // Read after Ejecutar returns: the single stage of LM240000702 must now be in state F.
            EtapaTramiteInm etapa = Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000702"));
            Assert.Equal("F", etapa.Estado);
            Assert.Equal(new[] { "Ingrese el número de trámite.", "¿Desea continuar con el trámite LM240000702?", "Proceso realizado." }, Propios(vistos));
        }
    
        [Fact]
        public void OrdenSalidaPorDenegatoria_GeneraLaOrdenDelTramiteDenegado_YLaImprime()
        {
            OrdenSalidaDenegatoria orden = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmOrdenSalidaDenegatoria"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The search opens the procedure dialog, where the callback picks LM240000706.
                    // The denied holder's surnames and denial date then fill the form.
                    Pulsar(frm, "cmdBuscarTramite_Click");
                    Assert.Equal("TORRES DIAZ", Control<Control>(frm, "txtApellidos").Text);
                    Assert.Equal("09/08/2024", Control<Control>(frm, "txtFechaDene").Text);
                    Pulsar(frm, "cmdGuardar_Click");
                    Pulsar(frm, "btnImprimir_Click");
                }
                // The saved order is found through the procedure's one OSD official document, then
                // read by that document's id.
                DocumentoOficial doc = Assert.Single(Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc("LM240000706", "OSD"));
                orden = Globales.ServicioRemoto.OrdenSalidaDenegatoriaLeer(doc.IdDocOficial);
            }, DialogResult.Yes, f =>
            {
                Control<Control>(f, "ctlNumeroExpediente").Text = "LM240000706";
                Pulsar(f, "cmdBuscarExpendiente_Click");
                Pulsar(f, "cmdAceptar_Click");
            });
            // The exit window: 15 working days after the denial (09/08/2024), then 15 calendar days.
            Assert.Equal(new DateTime(2024, 8, 30), orden.dFechaDesde);
            // Traced from Friday 9 August 2024: three working weeks of five days end on Friday 30
            // August, and 15 calendar days after that give 14 September.
            Assert.Equal(new DateTime(2024, 9, 14), orden.dFechaHasta);
            Assert.Equal(new DateTime(2024, 8, 9), orden.dFechaDene);
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"rptOrdenSalidaDenegatoriaTramite\"", reporte);
            Assert.Contains("\"nombresApellidos\": \"ANA TORRES DIAZ\", \"sNacionalidad\": \"COLOMBIANA\"", reporte);
            Assert.Contains("\"sExpediente\": \"LM240000706\", \"sFechaDene\": \"09 de agosto del 2024\", \"sFechaDesde\": \"Desde 30 de agosto del 2024\"", reporte);
            // Checked with Contains on the joined messages, because the messages around it are not
            // pinned.
            Assert.Contains("Se generó la Orden de Salida por Denegatoria", string.Join(" | ", Propios(vistos)));
        }
    
        [Fact]
        public void RegularizacionMigratoria_HallaLaPreinscripcionPorCodigoYSuCoincidencia_YSinCodigoDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListarRegularizacionMigratoria"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // An empty code first, for the empty-code warning, which is the only message
                    // expected.
                    Pulsar(frm, "btnBuscar_Click");
                    Control<Control>(frm, "txtCodigoPre").Text = "PRE0707";
                    Pulsar(frm, "btnBuscar_Click");
                    DataGridView pre = Control<DataGridView>(frm, "dgvPersonaReguMov");
                    // The code PRE0707 finds one pre-registration, whose beneficiary's first
                    // surname is WANG.
                    Assert.Equal("WANG", ((ActualizacionDatosPDA)Assert.Single(pre.Rows.Cast<DataGridViewRow>()).DataBoundItem).sPriApeBeneficiario);
                    DataGridView coincidencias = Control<DataGridView>(frm, "dgvCoicidenPersonasExtranjeras");
                    // The coincidence grid also holds exactly one foreign person, identified by
                    // IdPersona.
                    Assert.Equal(new Guid("6f1c2a40-0000-4000-8000-000000000003"), ((Persona)Assert.Single(coincidencias.Rows.Cast<DataGridViewRow>()).DataBoundItem).IdPersona);
                }
            });
            Assert.Equal(new[] { "El código se encuentra vacío." }, Propios(vistos));
        }
    
        [Fact]
        public void ObservadosPorDnv_RegistraLaObservacionYLaLista_YLaSubsanacionExigeMarcarRequisitos()
        {
            string observacion = null;
            DialogResult subsanacion = DialogResult.None;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the reviewer's screen opens it: the procedure in lblTramite.
                using (FrmTramiteObservadoArchivo frm = new FrmTramiteObservadoArchivo())
                {
                    frm.lblTramite.Text = "LM240000701";
                    frm.Show();
                    Application.DoEvents();
                    Control<TextBox>(frm, "txtAlerta").Text = "DOMICILIO NO UBICADO";
                    // PerformClick raises the button's Click. The stored observation then shows as
                    // the single row of dgvObservaciones.
                    Control<Button>(frm, "btnAceptar").PerformClick();
                    DataGridView lista = Control<DataGridView>(frm, "dgvObservaciones");
                    observacion = ((TramiteObservadosDnv)Assert.Single(lista.Rows.Cast<DataGridViewRow>()).DataBoundItem).sAlertaDnv;
                }
                using (FrmTramiteSubsanaReq frm = new FrmTramiteSubsanaReq("LM240000701"))
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView requisitos = Control<DataGridView>(frm, "dgvRequisitos");
                    Assert.Equal("COPIA DE PASAPORTE", ((ExpedienteRevisorDetalle)Assert.Single(requisitos.Rows.Cast<DataGridViewRow>()).DataBoundItem).NomRequisito);
                    Button aceptar = Control<Button>(frm, "btnAceptar");
                    // The first Aceptar, with nothing marked, gives the mark-requirements warning.
                    // After colSub is checked on the only row, the second Aceptar registers the
                    // correction and closes with OK.
                    aceptar.PerformClick();
                    requisitos.Rows[0].Cells["colSub"].Value = true;
                    aceptar.PerformClick();
                    // Read before the using block disposes the form.
                    subsanacion = frm.DialogResult;
                }
            });
            Assert.Equal("DOMICILIO NO UBICADO", observacion);
            Assert.Equal(DialogResult.OK, subsanacion);
            Assert.Equal(new[] { "Observación registrada.", "Marque los requisitos subsanados.", "Subsanación registrada." }, Propios(vistos));
        }
    
        [Fact]
        public void BloqueoDeExtranjero_BloqueaYDesbloqueaAlHallado_YSinCriterioDaSuAviso()
        {
            var activo = new List<bool>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the menu opens it: the foreigner search in its block mode.
                using (FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(Torbeto.Sim.Negocio.Comun.EstadosForm.Seleccionar) { Text = "Bloqueo y Desbloqueo de Extranjero", nOpcionBloqueo = 1 })
                {
                    frm.Show();
                    Application.DoEvents();
                    // No criteria on the first search, for its warning; the second search uses the
                    // paternal surname TORRES.
                    Pulsar(frm, "cmdBuscar_Click");
                    Control<Control>(frm, "ctlApellidoPaterno").Text = "TORRES";
                    Pulsar(frm, "cmdBuscar_Click");
                    DataGridView personas = Control<DataGridView>(frm, "ctlPersonaDataGridView");
                    // Two rounds on the same person: the first blocks (Activo false) and the
                    // second unblocks (Activo true). The prompt's wording follows the person's
                    // current state, as the expected messages show.
                    for (int vez = 0; vez < 2; vez++)
                    {
                        Pulsar(frm, "cmdBloqueo_Click");
                        Pulsar(frm, "cmdBuscar_Click");   // read back from the server
                        activo.Add(((Persona)Assert.Single(personas.Rows.Cast<DataGridViewRow>()).DataBoundItem).Activo);
                    }
                }
            }, DialogResult.Yes);
            // The value read back after each round, in order: blocked, then unblocked.
            Assert.Equal(new[] { false, true }, activo);
            Assert.Equal(new[] { "Ingrese los apellidos y nombres o el número de documento.", "¿Desea bloquear al extranjero?", "¿Desea desbloquear al extranjero?" }, Propios(vistos));
        }
    }
}
