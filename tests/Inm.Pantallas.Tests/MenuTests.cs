/*
 * Opens menu screens directly or by name, fills their controls, invokes handlers by name, then
 * reads records back through Globales.ServicioRemoto and asserts on them and on the messages and
 * reports gathered by Pantalla.Ejecutar. Several tests change shared server data, such as a
 * document's send date, stage states or a case's routing. The process-screen test reseeds before
 * each screen so every screen finds the same open stage. Collection("Servidor") makes xUnit run
 * these classes one after another rather than in parallel against the same server.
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
    /// <summary>Menu entries whose screens no other test class drives: Trámites, Nueva Persona and Buscar
    /// Garante/Representante, the CCM reconsideration, the process screens' stage approval, the lists by dates, Hoja
    /// de Ruta and Buscar Expediente, Recibir de..., Exoneración TAE - WEB and the Interpol lists; on the server
    /// stand-in (stubs/SimServer, seeded from seed.json).</summary>
    [Collection("Servidor")]
    public class MenuTests
    {
        /// <summary>
        /// Also checks that only the duplicate-description notice appears, so the person and
        /// guarantor saves must raise no message.
        /// </summary>
        [Fact]
        public void Gestion_TipoDeTramitePersonaYGarante_SeGrabanYSeLeenDeVuelta()
        {
            TipoTramite tipo = null;
            Extranjero persona = null;
            List<Agregado> garantes = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Aplicación > Trámites: a description already used gets the screen's notice; a new one is stored.
                using (var frm = new FrmAdmTramiteMant("I"))
                {
                    frm.Show();
                    // This description already exists in the seeded types, so this save is refused
                    // with the screen's notice, and the sigla CCMX is not stored.
                    Pantalla.Control<TextBox>(frm, "ctlDescripcion").Text = "CAMBIO DE CALIDAD MIGRATORIA";
                    Pantalla.Control<TextBox>(frm, "ctlSigla").Text = "CCMX";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    Pantalla.Control<TextBox>(frm, "ctlDescripcion").Text = "PRUEBA DE TRAMITE H7";
                    Pantalla.Control<TextBox>(frm, "ctlSigla").Text = "PTH";
                    // The duration written as text is expected back as tipo.Duracion 15.
                    Pantalla.Control<Control>(frm, "ctlDuracion").Text = "15";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                // Read with the second argument true and filtered to the new sigla. Single fails
                // if the save was lost or stored twice.
                tipo = Globales.ServicioRemoto.TipoTramiteListarPorTipo("I", true).Single(t => t.Sigla == "PTH");
                // Gestión > Nueva Persona
                using (var frm = new FrmExtranjero(new Persona(), Torbeto.Sim.Negocio.Comun.EstadosForm.Agregar))
                {
                    frm.Show();
                    // Lets the freshly shown form process its queued messages before its
                    // PropertyGrid object is read.
                    Application.DoEvents();
                    var nueva = (Extranjero)Pantalla.Control<PropertyGrid>(frm, "ctlEdicion").SelectedObject;
                    nueva.Nombre = "ANA";
                    nueva.ApellidoPaterno = "KOWALSKA";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    // idPersonaGrabada is read while the form is still open, after the save has
                    // run.
                    persona = Globales.ServicioRemoto.ExtranjeroLeer(frm.idPersonaGrabada);
                }
                // Utilidades > Buscar Garante/Representante > Nuevo: the new one's dialog, then the search registers it.
                using (var frm = new FrmAgregadoBuscar("I"))
                {
                    frm.Show();
                    // The Nuevo item opens a FrmRegAgregado dialog, which the callback passed to
                    // Ejecutar fills and accepts.
                    Pantalla.Pulsar(frm, "nuevoToolStripMenuItem_Click");
                }
                // Searched by the document type and number the callback assigned, so Single below
                // proves the new guarantor was registered once.
                garantes = Globales.ServicioRemoto.AgregadoListarPorDocumento("DNI", "40506070");
            }, DialogResult.OK, f =>
            {
                // The callback fills the dialog's Representante object, then queues the accept
                // handler with BeginInvoke so it runs once the dialog is processing messages.
                Agregado nuevo = ((FrmRegAgregado)f).Representante;
                nuevo.IdDocumento = "DNI";
                nuevo.NumeroDoc = "40506070";
                nuevo.NombreRazon = "LUIS PEREZ";
                f.BeginInvoke(new Action(() => Pantalla.Pulsar(f, "cmdAceptar_Click")));
            });
            // One joined string compares four fields at once, so a mismatch shows all of them
            // together.
            Assert.Equal("PRUEBA DE TRAMITE H7 I 15 True", tipo.Descripcion + " " + tipo.Tipo + " " + tipo.Duracion + " " + tipo.Activo);
            Assert.Equal("ANA KOWALSKA", persona.Nombre + " " + persona.ApellidoPaterno);
            Assert.Equal("LUIS PEREZ", Assert.Single(garantes).NombreRazon);
            Assert.Equal(new[] { "Ya Existe la Descripción para el Tipo de Trámite" }, vistos.Mensajes);
        }

        [Fact]
        public void ReconsideracionCcm_RecursoEnPlazo_SeAdmiteYElTramiteVuelveAPendiente()
        {
            RecursoAdm recurso = null;
            string aviso = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A station of office 112, which resolves the procedures of 27; the denial notice went out today,
                // so the recourse received today is within the term.
                Globales.DependenciaConfigurada = "112";
                // The lock on Datos.Cerrojo keeps the date change from overlapping the server's
                // own access to its rows. Setting the date to today makes the term check
                // independent of the run date.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.OfType<DocumentoOficial>().Single(d => d.IdDocOficial == "27005").FechaEnvio = DateTime.Today;
                using (var frm = new FrmReconsideracion())
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "txtNroTramite").Text = "LM240907005";
                    // Called directly to load the case's data; the name check on the next line
                    // confirms the lookup worked.
                    frm.Tramite_Validating_2();
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "txtNombreIm").Text);
                    Pantalla.Control<ComboBox>(frm, "cmbTipoDocumento").SelectedValue = "SOL";
                    // With an empty reference the first save must stop at the lblError text rather
                    // than a message box. The reference is then filled for the second save.
                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                    aviso = Pantalla.Control<Control>(frm, "lblError").Text;
                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "EXP-778";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                }
                // The recourse type id comes from ParametroMaestro as text and is converted to
                // int. Single requires exactly one recourse of that type for the case.
                recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso("LM240907005", Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"])).Single();
                Assert.Equal("P", Globales.ServicioRemoto.TramiteInmLeer("LM240907005", false).EstadoActual);
                // The reconsideration stage is identified by its ParametroMaestro id and must be
                // in state "I".
                Assert.Contains(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240907005"),
                    e => e.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && e.Estado == "I");
            }, DialogResult.Yes);
            Assert.Equal("Ingrese los datos del Documento.", aviso);
            Assert.Equal("SOL EXP-778 True", recurso.IdDocRecurso + " " + recurso.NumDocRecurso + " " + recurso.Admitido);
            // The admission confirmation is the only message, and it is answered with the Yes
            // passed to Ejecutar.
            Assert.Equal(new[] { "Ud. admitirá el recurso, y el trámite cambiará a Pendiente.\r\n\r\n¿Desea confirmar estos cambios.?" }, vistos.Mensajes);
        }

        [Fact]
        public void PantallasDeProcesoDelMenu_CadaUnaApruebaLaEtapaAbiertaDelTramite()
        {
            // Split on single spaces, so a doubled space would produce an empty name for Abrir.
            string[] pantallas = ("FrmVisaSolicitud FrmPagoTAE FrmImpresionIRCE FrmIngresoHologPTA FrmPermisoMasde183diasSinPR FrmDuplicadoCCPP " +
                "FrmImpresionPTP FrmAutorizacionSalida FrmCopiaCertificadaCE FrmRecursoAdministrativo FrmPermanenciaCancelacion FrmCancelacionOficio " +
                "FrmSalidaExcesoPermanencia FrmCancelacionPerPTP FrmRegistroServProc FrmRegistroTraSelloIng FrmCrearSolicitudVuln FrmFraccioEvaluacion " +
                "FrmFraccioExpedientes FrmResidenciaActualizacion FrmLiberarReciboSolicitud FrmLiberarReciboAprobacion FrmRegistroControlCE").Split(' ');
            var aprobadas = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                foreach (string pantalla in pantallas)
                {
                    ServidorEnProceso.Sembrar();   // the same case, its stage open again for each screen
                    using (Form frm = Abrir(pantalla))
                    {
                        frm.Show();
                        Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240907001";
                        Pulsar(frm, "btnBuscar_Click");
                        Pulsar(frm, "btnProcesar_Click");
                    }
                    // Single requires the case to have exactly one stage, and "F" counts as
                    // approved.
                    if (Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240907001").Single().Estado == "F")
                        aprobadas.Add(pantalla);
                }
            }, DialogResult.Yes);
            // Comparing whole arrays requires every screen to approve its stage, in the listed
            // order.
            Assert.Equal(pantallas, aprobadas);
            // Exactly one "Proceso realizado." is expected per screen, so no screen may report
            // success twice or skip it.
            Assert.Equal(pantallas.Length, vistos.Mensajes.Count(m => m == "Proceso realizado."));
        }

        [Fact]
        public void ListasPorFechasDelMenu_CitasPendientesPlantillasYAntecedentes_HallanSusFilas()
        {
            // Each of these screens is driven through the same dtpDesde, dtpHasta, btnBuscar_Click
            // and dgvDatos names.
            string[] pantallas = "FrmConsultaImpresionPTP FrmTramitesPendientes FrmPlantillaDocumento FrmAdmModuloTram FrmConsultaCitaEntregDocument FrmConfiguracionAntecedentes".Split(' ');
            var vacias = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                foreach (string pantalla in pantallas)
                    using (Form frm = Abrir(pantalla))
                    {
                        frm.Show();
                        // The wide range is meant to include every seeded row, so an empty grid
                        // points at the screen's query rather than the dates.
                        Pantalla.Control<DateTimePicker>(frm, "dtpDesde").Value = new DateTime(2020, 1, 1);
                        Pantalla.Control<DateTimePicker>(frm, "dtpHasta").Value = new DateTime(2026, 12, 31);
                        Pulsar(frm, "btnBuscar_Click");
                        // Names of screens with an empty grid are collected, so a failure says
                        // which screens found nothing.
                        if (Pantalla.Control<DataGridView>(frm, "dgvDatos").Rows.Count == 0) vacias.Add(pantalla);
                    }
            });
            Assert.Empty(vacias);
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void HojaDeRutaYBuscarExpediente_ImprimenLasEtapasDelTramite()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Utilidades > Hoja de Ruta: the case picked in the search dialog, its sheet printed.
                using (var frm = new FrmHojaRuta(Globales.ServicioRemoto.TramiteInmLeer("LM240000802", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "cmdImprimir_Click");
                }
                // Utilidades > Busquedas > Buscar Expediente: found by number, its procedure sheet printed.
                using (var frm = new FrmExpedienteBuscar())
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "ctlNumeroExpediente").Text = "LM240907005";
                    Pantalla.Pulsar(frm, "cmdBuscarExpendiente_Click");
                    Application.DoEvents();
                    // The stage and state labels are checked before printing, and the same values
                    // are expected in the second report.
                    Assert.Equal("EVALUACION", Pantalla.Control<Control>(frm, "ctlNombreEtapa").Text);
                    Assert.Equal("DENEGADO", Pantalla.Control<Control>(frm, "ctlEstadoTramite").Text);
                    Pantalla.Pulsar(frm, "cmdImprimirTramite_Click");
                }
            });
            Assert.Empty(vistos.Mensajes);
            // Reports keep their order: index 0 is the route sheet and index 1 the expediente's
            // procedure sheet.
            Assert.Equal(2, vistos.Reportes.Count);
            Assert.Contains("\"parameters\": {\"NroTramite\": \"LM240000802\", \"DescTramite\": \"PRORROGA DE RESIDENCIA\"}", vistos.Reportes[0]);
            Assert.Contains("\"Tramite\": \"CAMBIO DE CALIDAD MIGRATORIA\", \"Expediente\": \"LM240907005\"", vistos.Reportes[1]);
            Assert.Contains("\"EstadoTramite\": \"DENEGADO\", \"NombreEtapa\": \"EVALUACION\"", vistos.Reportes[1]);
        }

        [Fact]
        public void RecibirDe_ElTramitePasadoAlUsuarioSeRecibeYSaleDeSuBandeja()
        {
            RutaTramite ruta = null;
            int enBandeja = -1;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Passing the case, with its confirmation answered Yes, puts it in the user's
                // receive tray for the next screen.
                using (FrmTramitePasar frm = new FrmTramitePasar())
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000802";
                    Pulsar(frm, "btnBuscar_Click");
                    Pulsar(frm, "btnProcesar_Click");
                }
                using (var frm = new FrmTramiteRecibir())
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView grilla = Pantalla.Control<DataGridView>(frm, "grdAceptarExp");
                    // The row is found through its bound TramiteInm, so Single fails if the case
                    // is missing from the tray or appears twice; setting recibido to 1 marks it
                    // alone.
                    grilla.Rows.Cast<DataGridViewRow>().Single(r => ((TramiteInm)r.DataBoundItem).NumeroTramite == "LM240000802").Cells["recibido"].Value = 1;
                    Pantalla.Pulsar(frm, "cmdRecibir_Click");
                    // Counted after receiving, so zero means the grid was refreshed and the
                    // received case left the tray.
                    enBandeja = grilla.Rows.Count;
                }
                // IdUltimoEvento.Value throws if the case has no last event, which would fail the
                // test before the route assertions.
                ruta = Globales.ServicioRemoto.RutaTramiteLeer(Globales.ServicioRemoto.TramiteInmLeer("LM240000802", false).IdUltimoEvento.Value);
            }, DialogResult.Yes);
            Assert.Equal(0, enBandeja);
            // Both origin and destination are the signed-in user, who passed the case and then
            // received it.
            Assert.Equal("ADMIN ADMIN", ruta.LogUsrOrigen + " " + ruta.LogUsrDestino);
            Assert.NotNull(ruta.FechaRecepcion);
            // Expected order: the pass confirmation and result, the receive confirmation counting
            // one case, its success, then the empty-tray notice shown once the tray is refreshed.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240000802?", "Proceso realizado.", "Selecciono 1 expedientes para Recibir. Desea Recibirlos?",
                "La recepcion de los Expedientes se realizo con exito.", "Ud. No existen Tramites para Recepcionar" }, vistos.Mensajes);
        }

        [Fact]
        public void ExoneracionTaeWebYFichasInterpol_BuscadasPorNumeroYFechas_MuestranSusTramites()
        {
            string titular = null;
            List<string> fichas = null, web = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListExoTAEweb"))
                {
                    frm.Show();
                    // a case that is no web TAE exoneration: the screen's own notice
                    Pantalla.Control<Control>(frm, "ctlNumExp").Text = "LM240000802";
                    // This search must raise the screen's notice, which is the only message the
                    // test allows.
                    Pantalla.Pulsar(frm, "btnBuscar_Click");
                    Pantalla.Control<Control>(frm, "ctlNumExp").Text = "SW240013001";
                    Pantalla.Pulsar(frm, "btnBuscar_Click");
                    // The holder is read back from the two name boxes after the second search,
                    // joined as surnames, then names.
                    titular = Pantalla.Control<Control>(frm, "ctlApellidos").Text + ", " + Pantalla.Control<Control>(frm, "ctlNombres").Text;
                    // by dates: the web requests at the exoneration operator's stage
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecIni").Value = new DateTime(2024, 8, 1);
                    Pantalla.Control<DateTimePicker>(frm, "ctlFecFin").Value = new DateTime(2024, 8, 31);
                    Pantalla.Pulsar(frm, "btnListExoTAEweb_Click");
                    // Rows are read through their bound Tramite objects, so any row bound to
                    // another type would throw on the cast.
                    web = Pantalla.Control<DataGridView>(frm, "dtGListExoTaeWeb").Rows.Cast<DataGridViewRow>().Select(r => ((Tramite)r.DataBoundItem).NumeroTramite).ToList();
                }
                using (Form frm = Abrir("FrmListarFichaInterpol"))
                {
                    frm.Show();
                    // The number option is chosen so the search uses the case number rather than
                    // dates.
                    Pantalla.Control<RadioButton>(frm, "RdNumero").Checked = true;
                    Pantalla.Control<Control>(frm, "TxtNumeroTramite").Text = "LM240060004";
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    fichas = Pantalla.Control<DataGridView>(frm, "DgFicha").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["sNumeroTramite"].Value)).ToList();
                }
            });
            Assert.Equal("LOPEZ DIAZ, ANA", titular);
            Assert.Equal(new[] { "SW240907001" }, web);
            Assert.Equal(new[] { "LM240060004" }, fichas);
            // Only the first search's notice appears, so the later searches and lists raised no
            // messages.
            Assert.Equal(new[] { "El Trámite tiene que ser de Exoneración TAE y realizado vía WEB." }, vistos.Mensajes);
        }
    }
}
