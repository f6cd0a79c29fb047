using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Microsoft.Win32;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Seguridad;
using Xunit;

namespace SimServer.Tests
{
    /// <summary>The server stand-in hosted in-process, reached through a client channel built as Secure.Init
    /// builds it (binary formatter, then SimClientSink), and logged in through Secure's own login.</summary>
    public sealed class ServidorEnProceso : IDisposable
    {
        const string Uri = "tcp://127.0.0.1:7712/SIM";

        public ServidorEnProceso()
        {
            Servidor.Start("127.0.0.1", 7712, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Hashtable props = new Hashtable(5);
            props.Add("name", "SimCliente");
            BinaryClientFormatterSinkProvider csp = new BinaryClientFormatterSinkProvider();
            // The sink type is registered for this Uri before the chain is built.
            // SimClientSinkProvider is set as the formatter's Next before the channel is
            // registered, so every call passes the binary formatter and then SimClientSink.
            SimClientSinkProvider.AddSinkProvider(typeof(SimClientSink), Uri);
            csp.Next = new SimClientSinkProvider();
            // The false turns off ensureSecurity for this channel.
            ChannelServices.RegisterChannel(new TcpClientChannel(props, csp), false);
            // GetObject only builds the proxy; no connection is made until the first call.
            Globales.ServicioRemoto = (IServicio)Activator.GetObject(typeof(IServicio), Uri);
            // Secure.login keeps the reference tables under this key (the start command creates it).
            Registry.LocalMachine.CreateSubKey(@"Software\SIM\Common\Data").Close();
        }

        public void Dispose() { Servidor.Stop(); }

        public static bool Login(string usuario, string clave)
        {
            // login is private and static, so it is found by reflection. Invoke wraps any
            // exception it throws in TargetInvocationException.
            MethodInfo login = typeof(Secure).GetMethod("login", BindingFlags.NonPublic | BindingFlags.Static);
            return (bool)login.Invoke(null, new object[] { usuario, clave });
        }
    }

    public class ServidorSimTests : IClassFixture<ServidorEnProceso>
    {
        [Fact]
        public void LoginAcceptsTheSeededUserAndRefusesAWrongPassword()
        {
            // The wrong password is tried first, so the Globales checked below come from the
            // successful login.
            Assert.False(ServidorEnProceso.Login("ADMIN", "clave-errada"));
            Assert.True(ServidorEnProceso.Login("ADMIN", "admin123"));
            Assert.Equal("ADMIN", Globales.UsuarioActual.Login);
            Assert.True(Globales.ProcEfectivos.ContainsKey("EDIEXT"));
            Assert.Equal("LIMA", Globales.DependenciaMaestro["27"].Nombre);
            Assert.Equal("INM", Globales.ParametroMaestro["ID_AREA_INMIGRACION"]);
        }

        [Fact]
        public void ARecordInsertedThroughOneMemberIsReadBackThroughAnother()
        {
            Assert.True(ServidorEnProceso.Login("ADMIN", "admin123"));
            // The record is written through one member, found by name through a second and read by
            // its id through a third.
            Globales.ServicioRemoto.ExtranjeroRegistrar(new Extranjero { Nombre = "ANA", ApellidoPaterno = "QUISPE", FechaNacimiento = new DateTime(1991, 4, 2), IdPaisNacionalidad = "VEN" });
            bool excedido;
            Persona hallada = Assert.Single(Globales.ServicioRemoto.ExtranjeroBuscarPorNombre("ANA", "QUISPE", "", "", 100, out excedido));
            // The server assigns the id; the test never sets it.
            Assert.NotEqual(Guid.Empty, hallada.IdPersona);
            Assert.Equal(new DateTime(1991, 4, 2), Globales.ServicioRemoto.ExtranjeroLeer(hallada.IdPersona).FechaNacimiento);
        }

        [Fact]
        public void AFileOfATypeWithNoStagesListedOpensItsProcedureAtTheReceptionDesk()
        {
            Assert.True(ServidorEnProceso.Login("ADMIN", "admin123"));
            // A change of migratory status (58), as the reception screen registers it: the seed lists no stages for its type.
            Expediente expediente = Globales.ServicioRemoto.ExpedienteRegistrar(new Expediente { IdTipoTramite = 58, IdDependencia = "27", CodigoArea = "INM" },
                new List<Pagos>(), new List<DocumentoAdjunto>(), false, false, "", "", "27", null);
            EtapaTramiteInm etapa = Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(expediente.NumeroTramite));
            // Id and state are joined into one string, so a mismatch shows both values at once.
            Assert.Equal("21 I", etapa.IdEtapa + " " + etapa.Estado);
            Assert.Equal(21, Globales.ServicioRemoto.TramiteInmLeer(expediente.NumeroTramite, false).IdEtapaActual);
        }
    }
}
