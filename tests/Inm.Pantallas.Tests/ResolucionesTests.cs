using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Gestión, Resoluciones Generales/Jefaturales, on the server stand-in.</summary>
    [Collection("Servidor")]
    public class ResolucionesTests
    {
        [Fact]
        public void ResolucionGenJef_BuscarTramiteQueNoEsCcmNiVisa_LoHallaYDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The screen is internal to the program: made as the menu makes it, by its type.
                using (Form frm = (Form)System.Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmResolucionGenJef", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A seeded residence extension: found, but not a type this screen resolves.
                    Pantalla.Control<Control>(frm, "txtTramite").Text = "LM240000102";
                    Pantalla.Pulsar(frm, "btnBuscar1_Click");
                    Assert.Equal("", Pantalla.Control<Control>(frm, "txtTramite").Text);
                }
            });
            Assert.Equal(new[] { "El trámite NO corresponde al Cambio de Calidad Migratoria,\nSolicitud de Visa o Cambio de Clase de Visa.\nVerificar." }, vistos.Mensajes);
        }
    }
}
