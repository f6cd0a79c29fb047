// Stand-in for the application server's host: publishes an IServicio implementation over .NET Remoting
// TCP (tcp://127.0.0.1:7702/SIM), reading on the server side the Token and HashBytes2 headers the client's
// SimClientSink puts on each request. The implementing class is emitted at start from the interface, so it
// follows IServicio as it is compiled; every member hands its call to Servidor.Despachar.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;

namespace SimServer
{
    public abstract class ServicioBase : MarshalByRefObject
    {
        internal static MethodInfo[] Metodos;

        public override object InitializeLifetimeService() { return null; }

        protected static object Llamar(int indice, object[] args)
        {
            return Servidor.Despachar(Metodos[indice], args);
        }
    }

    public static class Servidor
    {
        static Almacen db;
        static Motor motor;
        static Seguridad seguridad;
        static Ruta ruta;
        static Antecedentes antecedentes;
        static Validaciones validaciones;
        static Buzon buzon;
        static Banco banco;
        static TcpServerChannel canal;
        static ServicioBase servicio;

        public static Almacen Datos { get { return db; } }

        /// <summary>Seeds the store from seedFile and publishes IServicio at tcp://ip:port/SIM.</summary>
        public static void Start(string ip, int port, string seedFile)
        {
            db = new Almacen();
            db.Sembrar(seedFile);
            motor = new Motor(db, () => Seguridad.Actual);
            seguridad = new Seguridad(db, motor);
            ruta = new Ruta(db);
            antecedentes = new Antecedentes(db);
            validaciones = new Validaciones(db);
            buzon = new Buzon(db);
            banco = new Banco(db);

            Hashtable props = new Hashtable();
            props["name"] = "SimServidor";
            props["port"] = port;
            props["bindTo"] = ip;
            BinaryServerFormatterSinkProvider formato = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            formato.Next = new SimServerSinkProvider();
            canal = new TcpServerChannel(props, formato);
            ChannelServices.RegisterChannel(canal, false);
            servicio = (ServicioBase)Activator.CreateInstance(Emitir(typeof(IServicio)));
            RemotingServices.Marshal(servicio, "SIM", typeof(IServicio));
        }

        public static void Stop()
        {
            if (servicio != null) RemotingServices.Disconnect(servicio);
            if (canal != null) { canal.StopListening(null); ChannelServices.UnregisterChannel(canal); }
            servicio = null; canal = null;
        }

        internal static Sesion SesionPorToken(string token) { return seguridad.PorToken(token); }

        public static object Despachar(MethodInfo m, object[] args)
        {
            try
            {
                object r;
                if (!Biometria.Atender(m, args, out r) && !buzon.Atender(m, args, out r) && !seguridad.Atender(m, args, out r) && !ruta.Atender(m, args, out r)
                    && !antecedentes.Atender(m, args, out r) && !validaciones.Atender(m, args, out r) && !banco.Atender(m, args, out r)) r = motor.Ejecutar(m, args);
                return r;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(m.Name + ": " + e);
                throw new RemotingException(m.Name + ": " + e.Message);
            }
        }

        /// <summary>A MarshalByRefObject class implementing the interface: each method packs its arguments,
        /// calls ServicioBase.Llamar with its index, and writes back out/ref arguments and the result.</summary>
        static Type Emitir(Type interfaz)
        {
            MethodInfo[] metodos = new[] { interfaz }.Concat(interfaz.GetInterfaces()).SelectMany(i => i.GetMethods()).ToArray();
            ServicioBase.Metodos = metodos;
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SimServer.Servicio"), AssemblyBuilderAccess.Run);
            ModuleBuilder mb = ab.DefineDynamicModule("SimServer.Servicio");
            TypeBuilder tb = mb.DefineType("SimServer.Servicio", TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.Sealed, typeof(ServicioBase));
            tb.AddInterfaceImplementation(interfaz);
            MethodInfo llamar = typeof(ServicioBase).GetMethod("Llamar", BindingFlags.NonPublic | BindingFlags.Static);
            for (int k = 0; k < metodos.Length; k++)
            {
                MethodInfo m = metodos[k];
                ParameterInfo[] ps = m.GetParameters();
                MethodBuilder me = tb.DefineMethod(m.DeclaringType.Name + "." + m.Name,
                    MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                    m.ReturnType, ps.Select(p => p.ParameterType).ToArray());
                for (int i = 0; i < ps.Length; i++) me.DefineParameter(i + 1, ps[i].Attributes, ps[i].Name);
                ILGenerator il = me.GetILGenerator();
                LocalBuilder arr = il.DeclareLocal(typeof(object[]));
                il.Emit(OpCodes.Ldc_I4, ps.Length);
                il.Emit(OpCodes.Newarr, typeof(object));
                il.Emit(OpCodes.Stloc, arr);
                for (int i = 0; i < ps.Length; i++)
                {
                    Type t = ps[i].ParameterType;
                    Type e = t.IsByRef ? t.GetElementType() : t;
                    il.Emit(OpCodes.Ldloc, arr);
                    il.Emit(OpCodes.Ldc_I4, i);
                    if (t.IsByRef && ps[i].IsOut) { il.Emit(OpCodes.Ldnull); }
                    else
                    {
                        il.Emit(OpCodes.Ldarg, (short)(i + 1));
                        if (t.IsByRef) il.Emit(OpCodes.Ldobj, e);
                        if (e.IsValueType) il.Emit(OpCodes.Box, e);
                    }
                    il.Emit(OpCodes.Stelem_Ref);
                }
                il.Emit(OpCodes.Ldc_I4, k);
                il.Emit(OpCodes.Ldloc, arr);
                il.Emit(OpCodes.Call, llamar);
                LocalBuilder res = null;
                if (m.ReturnType == typeof(void)) il.Emit(OpCodes.Pop);
                else
                {
                    res = il.DeclareLocal(m.ReturnType);
                    il.Emit(OpCodes.Unbox_Any, m.ReturnType);
                    il.Emit(OpCodes.Stloc, res);
                }
                for (int i = 0; i < ps.Length; i++)
                {
                    Type t = ps[i].ParameterType;
                    if (!t.IsByRef) continue;
                    Type e = t.GetElementType();
                    il.Emit(OpCodes.Ldarg, (short)(i + 1));
                    il.Emit(OpCodes.Ldloc, arr);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.Emit(OpCodes.Ldelem_Ref);
                    il.Emit(OpCodes.Unbox_Any, e);
                    il.Emit(OpCodes.Stobj, e);
                }
                if (res != null) il.Emit(OpCodes.Ldloc, res);
                il.Emit(OpCodes.Ret);
                tb.DefineMethodOverride(me, m);
            }
            return tb.CreateType();
        }
    }

    /// <summary>Server side of SimClientSink: the Token header names the caller's session (kept for the call
    /// as Seguridad.Actual); a token of no open session is refused. HashBytes2 travels with it and is not
    /// needed here.</summary>
    public sealed class SimServerSinkProvider : IServerChannelSinkProvider
    {
        public IServerChannelSinkProvider Next { get; set; }
        public void GetChannelData(IChannelDataStore channelData) { }
        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            return new SimServerSink(Next != null ? Next.CreateSink(channel) : null);
        }
    }

    public sealed class SimServerSink : BaseChannelSinkWithProperties, IServerChannelSink
    {
        readonly IServerChannelSink next;
        public SimServerSink(IServerChannelSink next) { this.next = next; }
        public IServerChannelSink NextChannelSink { get { return next; } }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders,
            Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            string token = requestHeaders == null ? null : requestHeaders["Token"] as string;
            Sesion s = string.IsNullOrEmpty(token) ? null : Servidor.SesionPorToken(token);
            if (!string.IsNullOrEmpty(token) && s == null && requestMsg is IMethodCallMessage)
            {
                responseMsg = new ReturnMessage(new RemotingException("Sesión no válida o cerrada por el servidor."), (IMethodCallMessage)requestMsg);
                responseHeaders = null;
                responseStream = null;
                return ServerProcessing.Complete;
            }
            Seguridad.Actual = s;
            try
            {
                return next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
            }
            finally { Seguridad.Actual = null; }
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }
    }
}
