using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Seguridad;
using Xunit;

namespace Torbeto.Sim.Seguridad.Tests
{
    /// <summary>
    /// The server stand-in, hosted in this process, and the client channel with SimClientSink to it.
    /// </summary>
    public class ServidorEnProceso : IDisposable
    {
        public const string Url = "tcp://127.0.0.1:7715/SIM";

        public ServidorEnProceso()
        {
            string Semilla = Path.Combine(Path.GetDirectoryName(typeof(SimServer.Servidor).Assembly.Location), "seed.json");
            SimServer.Servidor.Start("127.0.0.1", 7715, Semilla);
            // What the start command writes: the station's configuration key, where login caches the tables.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\SIM\Common\Data").Close();
            Secure.InitHTTP(null, Url, "SIM-INM");
            Globales.IdModulo = "SIM-INM";
        }

        public void Dispose()
        {
            SimServer.Servidor.Stop();
        }
    }

    /// <summary>
    /// Login and password change through Secure against the seeded users of stubs/SimServer/seed.json.
    /// Each test logs in its own user, so their order does not matter.
    /// </summary>
    public class LoginTests : IClassFixture<ServidorEnProceso>
    {
        /// <summary>
        /// Runs a test on its own thread: Secure.login reports errors in message boxes, and one left
        /// open fails the test instead of holding the run.
        /// </summary>
        static void SinBloqueo(Action Prueba)
        {
            Exception Error = null;
            Thread Hilo = new Thread(() => { try { Prueba(); } catch (Exception e) { Error = e; } }) { IsBackground = true };
            Hilo.SetApartmentState(ApartmentState.STA);
            Hilo.Start();
            Assert.True(Hilo.Join(TimeSpan.FromSeconds(60)), "Stopped on a message box.");
            if (Error != null) ExceptionDispatchInfo.Capture(Error).Throw();
        }

        [Fact]
        public void InitHTTP_DejaElServicioRemotoALosQueLoLeen()
        {
            Assert.NotNull(Globales.ServicioRemoto);
            Assert.NotEqual(default(DateTime), Globales.ServicioRemoto.FechaActual());
        }

        [Fact]
        public void Login_EntraConSuClave_YNoConOtra() => SinBloqueo(() =>
        {
            Assert.False(Secure.login("ADMIN", "otra"));

            Assert.True(Secure.login("ADMIN", "admin123"));
            Assert.Equal("ADMIN", Globales.UsuarioActual.Login);
            Assert.NotNull(Globales.EstacionActual);
            Assert.NotNull(Globales.ParametroMaestro);
        });

        [Fact]
        public void CambioDeClave_LaSiguienteEntradaYElDesbloqueoPidenLaNueva() => SinBloqueo(() =>
        {
            const string Usuario = "REVISOR", Clave = "revisor123";
            Assert.True(Secure.login(Usuario, Clave));
            using (Form Cambio = new FrmPassword())
            {
                Cambio.Show();
                Cambio.Controls.Find("txtClaveActual", true)[0].Text = Clave;
                Cambio.Controls.Find("txtClaveNueva", true)[0].Text = "nueva456";
                Cambio.Controls.Find("txtClaveConfirmar", true)[0].Text = "nueva456";
                ((Button)Cambio.Controls.Find("btnAceptar", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, Cambio.DialogResult);
            }

            Assert.False(Secure.login(Usuario, Clave));
            Assert.True(Secure.login(Usuario, "nueva456"));

            // The lock dialog takes the user's password of the session.
            using (Form Bloqueo = new FrmBloquear())
            {
                Bloqueo.Show();
                Bloqueo.Controls.Find("txtClave", true)[0].Text = "nueva456";
                ((Button)Bloqueo.Controls.Find("btnDesbloquear", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, Bloqueo.DialogResult);
            }
        });
    }
}
