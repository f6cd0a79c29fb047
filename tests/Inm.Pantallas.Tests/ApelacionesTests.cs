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
            Pantalla.Control<Control>(frm, campo).Text = texto;
            MethodInfo m = frm.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance);
            try { m.Invoke(frm, new object[] { frm, new CancelEventArgs() }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        [Fact]
        public void Apelacion_CargarTramiteYAprobarResolucion_CulminaElTramiteYFirmaLaResolucion()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                Globales.DependenciaConfigurada = "27";
                // As Procesos > CCM > Recurso de Apelación opens it.
                using (FrmApelacion frm = new FrmApelacion(58))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A denied CCM whose appeal has its report issued and its resolution (sustracción) projected.
                    Dejar(frm, "txtNroTramite", "txtNroTramite_Validating", "LM240902001");
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "txtNombreIm").Text);
                    Assert.Equal("15-2024-SGTM-MIGRACIONES-CCM", Pantalla.Control<Control>(frm, "txtNroInforme").Text);
                    Pantalla.Control<Button>(frm, "btnAprobar_Resolucion").PerformClick();
                    Assert.Equal("Resolución firmada y registrada.", Pantalla.Control<Control>(frm, "lblCargando").Text);
                }
                Assert.Equal("S", Globales.ServicioRemoto.TramiteInmLeer("LM240902001", false).EstadoActual);
                Assert.Equal("F", Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240902001").Single(e => e.IdEtapa == 59).Estado);
                DocumentoRecurso resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(22001, 2);
                Assert.Equal(194, resolucion.EstadoActual);
                Assert.Equal("RDI", Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240902001", "RDI").IdDocumento);
                Assert.Equal(Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240902001", "RDI").IdDocOficial, resolucion.IdDocOficial);
            }, DialogResult.Yes);
            Assert.Equal(2, vistos.Mensajes.Count);
            Assert.StartsWith("Ud. Aprobará y firmará la resolución que declarará como Sustracción de la Materia", vistos.Mensajes[0]);
        }
    }
}
