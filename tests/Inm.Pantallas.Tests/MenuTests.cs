using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Menu entries whose screens no other class drives (the sweep of /work/notes/uncovered.md), on the
    /// server stand-in (stubs/SimServer, seeded from seed.json).</summary>
    [Collection("Servidor")]
    public class MenuTests
    {
        static Form Abrir(string tipo)
        {
            return (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm." + tipo, true));
        }

        static void PulsarBase(Form frm, Type clase, string manejador)
        {
            try { clase.GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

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
                    Pantalla.Control<TextBox>(frm, "ctlDescripcion").Text = "CAMBIO DE CALIDAD MIGRATORIA";
                    Pantalla.Control<TextBox>(frm, "ctlSigla").Text = "CCMX";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    Pantalla.Control<TextBox>(frm, "ctlDescripcion").Text = "PRUEBA DE TRAMITE H7";
                    Pantalla.Control<TextBox>(frm, "ctlSigla").Text = "PTH";
                    Pantalla.Control<Control>(frm, "ctlDuracion").Text = "15";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                tipo = Globales.ServicioRemoto.TipoTramiteListarPorTipo("I", true).Single(t => t.Sigla == "PTH");
                // Gestión > Nueva Persona
                using (var frm = new FrmExtranjero(new Persona(), Torbeto.Sim.Negocio.Comun.EstadosForm.Agregar))
                {
                    frm.Show();
                    Application.DoEvents();
                    var nueva = (Extranjero)Pantalla.Control<PropertyGrid>(frm, "ctlEdicion").SelectedObject;
                    nueva.Nombre = "ANA";
                    nueva.ApellidoPaterno = "KOWALSKA";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    persona = Globales.ServicioRemoto.ExtranjeroLeer(frm.idPersonaGrabada);
                }
                // Utilidades > Buscar Garante/Representante > Nuevo: the new one's dialog, then the search registers it.
                using (var frm = new FrmAgregadoBuscar("I"))
                {
                    frm.Show();
                    Pantalla.Pulsar(frm, "nuevoToolStripMenuItem_Click");
                }
                garantes = Globales.ServicioRemoto.AgregadoListarPorDocumento("DNI", "40506070");
            }, DialogResult.OK, f =>
            {
                Agregado nuevo = ((FrmRegAgregado)f).Representante;
                nuevo.IdDocumento = "DNI";
                nuevo.NumeroDoc = "40506070";
                nuevo.NombreRazon = "LUIS PEREZ";
                f.BeginInvoke(new Action(() => Pantalla.Pulsar(f, "cmdAceptar_Click")));
            });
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
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.OfType<DocumentoOficial>().Single(d => d.IdDocOficial == "27005").FechaEnvio = DateTime.Today;
                using (var frm = new FrmReconsideracion())
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "txtNroTramite").Text = "LM240907005";
                    frm.Tramite_Validating_2();
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "txtNombreIm").Text);
                    Pantalla.Control<ComboBox>(frm, "cmbTipoDocumento").SelectedValue = "SOL";
                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                    aviso = Pantalla.Control<Control>(frm, "lblError").Text;
                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "EXP-778";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                }
                recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso("LM240907005", Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"])).Single();
                Assert.Equal("P", Globales.ServicioRemoto.TramiteInmLeer("LM240907005", false).EstadoActual);
                Assert.Contains(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240907005"),
                    e => e.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && e.Estado == "I");
            }, DialogResult.Yes);
            Assert.Equal("Ingrese los datos del Documento.", aviso);
            Assert.Equal("SOL EXP-778 True", recurso.IdDocRecurso + " " + recurso.NumDocRecurso + " " + recurso.Admitido);
            Assert.Equal(new[] { "Ud. admitirá el recurso, y el trámite cambiará a Pendiente.\r\n\r\n¿Desea confirmar estos cambios.?" }, vistos.Mensajes);
        }

        [Fact]
        public void PantallasDeProcesoDelMenu_CadaUnaApruebaLaEtapaAbiertaDelTramite()
        {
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
                        PulsarBase(frm, typeof(FrmTramiteProceso), "btnBuscar_Click");
                        PulsarBase(frm, typeof(FrmTramiteProceso), "btnProcesar_Click");
                    }
                    if (Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240907001").Single().Estado == "F")
                        aprobadas.Add(pantalla);
                }
            }, DialogResult.Yes);
            Assert.Equal(pantallas, aprobadas);
            Assert.Equal(pantallas.Length, vistos.Mensajes.Count(m => m == "Proceso realizado."));
        }

        [Fact]
        public void ListasPorFechasDelMenu_CitasPendientesPlantillasYAntecedentes_HallanSusFilas()
        {
            string[] pantallas = "FrmConsultaImpresionPTP FrmTramitesPendientes FrmPlantillaDocumento FrmAdmModuloTram FrmConsultaCitaEntregDocument FrmConfiguracionAntecedentes".Split(' ');
            var vacias = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                foreach (string pantalla in pantallas)
                    using (Form frm = Abrir(pantalla))
                    {
                        frm.Show();
                        Pantalla.Control<DateTimePicker>(frm, "dtpDesde").Value = new DateTime(2020, 1, 1);
                        Pantalla.Control<DateTimePicker>(frm, "dtpHasta").Value = new DateTime(2026, 12, 31);
                        PulsarBase(frm, typeof(FrmListaPorFechas), "btnBuscar_Click");
                        if (Pantalla.Control<DataGridView>(frm, "dgvDatos").Rows.Count == 0) vacias.Add(pantalla);
                    }
            });
            Assert.Empty(vacias);
            Assert.Empty(vistos.Mensajes);
        }
    }
}
