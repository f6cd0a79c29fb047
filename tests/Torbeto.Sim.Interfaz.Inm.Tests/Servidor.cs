using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Seguridad;
using Xunit;

namespace Torbeto.Sim.Interfaz.Inm.Tests
{
    /// <summary>The server stand-in hosted in this process on its own port, reached through a client channel
    /// built as Secure.Init builds it (binary formatter, then SimClientSink), with the Globales Init sets.</summary>
    public sealed class ServidorEnProceso : IDisposable
    {
        const int Puerto = 7718;
        const string Uri = "tcp://127.0.0.1:7718/SIM";

        public ServidorEnProceso()
        {
            SimServer.Servidor.Start("127.0.0.1", Puerto, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Hashtable props = new Hashtable(5);
            props.Add("name", "SimCliente");
            BinaryClientFormatterSinkProvider csp = new BinaryClientFormatterSinkProvider();
            SimClientSinkProvider.AddSinkProvider(typeof(SimClientSink), Uri);
            csp.Next = new SimClientSinkProvider();
            ChannelServices.RegisterChannel(new TcpClientChannel(props, csp), false);
            Globales.ServicioRemoto = (IServicio)Activator.GetObject(typeof(IServicio), Uri);
            Globales.IdModulo = "SIM-INM";
            Globales.Servidor = "127.0.0.1";
            Globales.Puerto = Puerto;
            // Secure.login keeps the reference tables under this key (the start command creates it).
            Registry.LocalMachine.CreateSubKey(@"Software\SIM\Common\Data").Close();
        }

        public void Dispose() { SimServer.Servidor.Stop(); }

        /// <summary>Logs in through Secure's own login, which fills Globales.</summary>
        public static void Entrar(string usuario, string clave)
        {
            MethodInfo login = typeof(Secure).GetMethod("login", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)login.Invoke(null, new object[] { usuario, clave }), "login " + usuario);
            // The login's idle update check stays out of the screens' runs: in a run slowed by what runs beside it,
            // it fired in a screen's modal loop and its thread's message box (no update listing here) left the
            // screen's own message box unanswered.
            ((System.Windows.Forms.Timer)typeof(Secure).GetField("InactividadUpdate", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Enabled = false;
        }
    }

    /// <summary>Runs the test on its own STA thread under a timeout. While a modal loop runs, each message box
    /// (Mono's MessageBoxForm) is answered with OK and its text kept, and every other open form is handed to
    /// alAbrir (to drive a modal dialog).</summary>
    public static class Pantalla
    {
        public static List<string> Ejecutar(Action prueba, Action<Form> alAbrir = null)
        {
            var mensajes = new List<string>();
            Exception error = null;
            Thread hilo = new Thread(() =>
            {
                var reloj = new System.Windows.Forms.Timer { Interval = 100 };
                reloj.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            if (f.DialogResult == DialogResult.None)
                                mensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = DialogResult.OK;
                        }
                        else if (alAbrir != null)
                            try { alAbrir(f); } catch (Exception x) { if (error == null) error = x; }
                };
                reloj.Start();
                ThreadExceptionEventHandler fallo = (s, e) => { if (error == null) error = e.Exception; };
                Application.ThreadException += fallo;
                try { prueba(); } catch (Exception e) { if (error == null) error = e; }
                finally { reloj.Dispose(); Application.ThreadException -= fallo; }
            }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            Assert.True(hilo.Join(TimeSpan.FromSeconds(90)), "The screen did not return.");
            if (error != null) throw new Exception("Messages shown: " + string.Join(" | ", mensajes), error);
            return mensajes;
        }

        /// <summary>A private field of an object (designer controls and form state).</summary>
        public static T Campo<T>(object obj, string campo) where T : class
        {
            FieldInfo f = obj.GetType().GetField(campo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            Assert.NotNull(f);
            return (T)f.GetValue(obj);
        }
    }
}
