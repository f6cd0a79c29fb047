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
    /// <summary>The procedure screens of part 013 built on UserTramite, UserEtapas and UserPagos (the prórrogas),
    /// the admission of a new file, and the searches that open procedures, on the server stand-in.</summary>
    [Collection("Servidor")]
    public class ExpedientesTests
    {
        [Fact]
        public void ProrrogaPermanencia_GrabaLaProrrogaDelTramite_YSeLeeDeVuelta()
        {
            Prorroga leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmPermanenciaProrroga frm = new FrmPermanenciaProrroga("LM240000104"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The CE's residence expires on 01/08/2024: the prórroga takes it to 01/12/2024.
                    Pantalla.Control<Control>(frm, "ctlFechaProrroga").Text = "01/12/2024";
                    Pantalla.Pulsar(frm, "cmdGrabDP_Click");
                }
                leida = Globales.ServicioRemoto.ProrrogaLeer("LM240000104", true);
            }, dialogo: f => Pantalla.Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(new[] { "Prorroga Grabada" }, vistos.Mensajes);
            Assert.NotNull(leida);
            Assert.Equal(new System.DateTime(2024, 12, 1), leida.FechaVencimiento);
            Assert.Equal(122, leida.Dias);
            Assert.Equal("R", leida.Tipo);
            Assert.True(leida.Estado);
        }

        [Fact]
        public void ProrrogaResidencia_GrabaObservaciones_YPasaALaEtapaSiguiente()
        {
            TramiteInm tramite = null;
            System.Collections.Generic.List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmProrrogaResidencia frm = new FrmProrrogaResidencia("LM240000103"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The procedure's observations are saved when their field is left.
                    UserTramite ut = Pantalla.Control<UserTramite>(frm, "UT");
                    Pantalla.Control<Control>(ut, "ctlObservacion").Text = "EXPEDIENTE COMPLETO";
                    typeof(UserTramite).GetMethod("ctlObservacion_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(ut, new object[] { ut, new CancelEventArgs() });
                    // The stages tab: the stage's observations saved, the stage finished and the next one opened.
                    Pantalla.Control<TabControl>(frm, "tabProrroga").SelectedIndex = 1;
                    Application.DoEvents();
                    Control ue = Pantalla.Control<Control>(frm, "UE");
                    Pantalla.Control<Control>(ue, "ctlObservacionEtapa").Text = "FALTA COPIA DEL PASAPORTE";
                    Pantalla.Pulsar(ue, "cmdGrabarEtapa_Click");
                    Pantalla.Pulsar(ue, "cmdAprobarEtapa_Click");
                    Pantalla.Pulsar(ue, "cmdRegistrarEtapa_Click");
                }
                tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240000103", false);
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000103");
            }, DialogResult.Yes, f => Pantalla.Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(new[] { "Los datos de la etapa se grabaron correctamente" }, vistos.Mensajes);
            Assert.Equal("EXPEDIENTE COMPLETO", tramite.Observaciones);
            Assert.Equal(new[] { "21 F FALTA COPIA DEL PASAPORTE", "27 I " },
                etapas.Select(e => e.IdEtapa + " " + e.Estado + " " + e.Observaciones).ToArray());
            Assert.Equal(27, tramite.IdEtapaActual);
        }
    }
}
