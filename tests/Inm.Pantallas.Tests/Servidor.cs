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
using CrystalDecisions.Windows.Forms;
using Microsoft.Win32;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Seguridad;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>One server for every test class of this assembly (the port is listened on once).</summary>
    [CollectionDefinition("Servidor")]
    public sealed class ColeccionServidor : ICollectionFixture<ServidorEnProceso> { }

    /// <summary>The server stand-in hosted in this process on its own port, reached through a client channel
    /// built as Secure.Init builds it (binary formatter, then SimClientSink).</summary>
    public sealed class ServidorEnProceso : IDisposable
    {
        // A free port of this machine, so that two runs of these tests side by side don't meet.
        static readonly int Puerto = PuertoLibre();
        static readonly string Uri = "tcp://127.0.0.1:" + Puerto + "/SIM";

        static int PuertoLibre()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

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
            // Secure.login keeps the reference tables under this key (the start command creates it).
            Registry.LocalMachine.CreateSubKey(@"Software\SIM\Common\Data").Close();
            // Mono's System.Web, on its first HtmlDecode (the mailbox notices call it), puts its own configuration system
            // in ConfigurationManager's place; in this test host that one reads no appSettings, so the card printing
            // settings would be gone for the tests after it. It is made to do so now, and the host's own is put back.
            FieldInfo sistema = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object propio = sistema.GetValue(null);
            System.Web.HttpUtility.HtmlDecode("&amp;");
            sistema.SetValue(null, propio);
        }

        public void Dispose() { SimServer.Servidor.Stop(); }

        /// <summary>The store back to the seed (sessions kept), so that what one test stored doesn't reach another.</summary>
        public static void Sembrar()
        {
            SimServer.Almacen db = SimServer.Servidor.Datos;
            lock (db.Cerrojo)
            {
                db.Filas.RemoveAll(f => !(f is Torbeto.Sim.Entidad.Sesion));
                db.Sembrar(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            }
        }

        /// <summary>Logs in through Secure's own login, which fills Globales.</summary>
        public static void Entrar(string usuario, string clave)
        {
            MethodInfo login = typeof(Secure).GetMethod("login", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)login.Invoke(null, new object[] { usuario, clave }), "login " + usuario);
            // The login's idle update check (its own job, the start command's update listing) stays out of the
            // screens' runs: its notices would land in whichever screen is open.
            ((System.Windows.Forms.Timer)typeof(Secure).GetField("InactividadUpdate", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Enabled = false;
        }
    }

    /// <summary>What a screen showed while it ran: the text of each message box and the listing of each report
    /// preview (the viewer's report), in order.</summary>
    public sealed class Vistos
    {
        public readonly List<string> Mensajes = new List<string>();
        public readonly List<string> Reportes = new List<string>();
    }

    /// <summary>Runs a screen on its own STA thread under a timeout, answering each message box the screen shows
    /// (Mono's MessageBoxForm) with the button given and keeping its text; a report preview (a form holding the
    /// Crystal viewer) is read and closed.</summary>
    public static class Pantalla
    {
        public static Vistos Ejecutar(Action prueba, DialogResult respuesta = DialogResult.OK, Action<Form> dialogo = null)
        {
            ServidorEnProceso.Sembrar();
            // Mono's file dialogs open on the desktop folder when their last folder is gone; a clean machine has none
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            var vistos = new Vistos();
            Exception error = null;
            string abiertas = "";
            Thread hilo = new Thread(() =>
            {
                var reloj = new System.Windows.Forms.Timer { Interval = 100 };
                reloj.Tick += (s, e) =>
                {
                    abiertas = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Modal ? "(modal: " + f.Text + ")" : "")));
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            vistos.Mensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = respuesta;
                        }
                        else if (f.Modal)
                        {
                            CrystalReportViewer visor = f.Controls.OfType<CrystalReportViewer>().FirstOrDefault();
                            if (visor != null)
                            {
                                vistos.Reportes.Add(visor.ReportSource == null ? null : visor.ReportSource.ToString());
                                f.DialogResult = DialogResult.Cancel;
                            }
                            else if (dialogo != null && f.Visible && f.Tag as string != "atendido")
                            {
                                f.Tag = "atendido";
                                dialogo(f);
                            }
                        }
                };
                reloj.Start();
                // An error in a form's Load reaches here (Mono then drops the form without a word).
                ThreadExceptionEventHandler fallo = (s, e) => { if (error == null) error = e.Exception; };
                Application.ThreadException += fallo;
                try { prueba(); } catch (Exception e) { if (error == null) error = e; }
                finally { reloj.Dispose(); Application.ThreadException -= fallo; }
            }) { IsBackground = true };
            // The program runs under the start command's LANG=es_MX.UTF-8: its dates are written dd/MM/yyyy.
            hilo.CurrentCulture = hilo.CurrentUICulture = new System.Globalization.CultureInfo("es-MX");
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            Assert.True(hilo.Join(TimeSpan.FromSeconds(90)), "The screen did not return; open: " + abiertas + "; messages: " + string.Join(" | ", vistos.Mensajes));
            if (error != null) throw new Exception("Messages shown: " + string.Join(" | ", vistos.Mensajes), error);
            return vistos;
        }

        const BindingFlags Miembros = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>A screen internal to part 013, made by its type name as the menu makes it.</summary>
        public static Form Abrir(string tipo, params object[] args)
        {
            return (Form)Activator.CreateInstance(typeof(Torbeto.Sim.Interfaz.Inm.FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm." + tipo, true), Miembros & ~BindingFlags.DeclaredOnly, null, args, null);
        }

        /// <summary>Invokes a handler declared by the form/control or a base class of it, as its button's Click does.</summary>
        public static void Pulsar(Control control, string manejador, object emisor = null)
        {
            MethodInfo m = null;
            for (Type t = control.GetType(); m == null && t != null; t = t.BaseType) m = t.GetMethod(manejador, Miembros);
            Assert.True(m != null, "no handler " + manejador);
            try { m.Invoke(control, new object[] { emisor ?? control, EventArgs.Empty }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>A control of the form (declared by it or a base class) by its field name (the designer does not name them all).</summary>
        public static T Control<T>(Control control, string campo) where T : class
        {
            FieldInfo f = null;
            for (Type t = control.GetType(); f == null && t != null; t = t.BaseType) f = t.GetField(campo, Miembros);
            Assert.True(f != null, "no field " + campo);
            return (T)f.GetValue(control);
        }

        /// <summary>The search dialog a screen opens on load: the number typed, searched and accepted (posted, so
        /// that a message box the search shows is answered).</summary>
        public static Action<Form> BuscarTramite(string numero)
        {
            return f => f.BeginInvoke(new Action(() =>
            {
                Assert.Equal("FrmTramiteBuscar", f.GetType().Name);
                Control<Control>(f, "ctlNumeroExpediente").Text = numero;
                Pulsar(f, "cmdBuscarExpendiente_Click");
                Pulsar(f, "cmdAceptar_Click");
            }));
        }
    }
}
