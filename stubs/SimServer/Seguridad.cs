// Stand-in for the application server's security and system members: login as Secure expects it
// (salt, SHA-1 check, Sesion + BZip2-packed Login and Maestros), password change, permissions,
// parameters, the clock and business days. Everything else goes to the Motor by convention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public sealed class Seguridad
    {
        readonly Almacen db;
        readonly Motor motor;
        Guid maestrosActual = Guid.NewGuid();
        static readonly HashSet<Type> tiposMaestros = new HashSet<Type>(
            typeof(Maestros).GetFields().Where(f => f.FieldType.IsArray).Select(f => f.FieldType.GetElementType()));

        /// <summary>The session of the call being served (from the Token header), or null.</summary>
        [ThreadStatic] public static Sesion Actual;

        public Seguridad(Almacen db, Motor motor)
        {
            this.db = db;
            this.motor = motor;
            motor.Cambio += t => { if (tiposMaestros.Any(x => x.IsAssignableFrom(t))) maestrosActual = Guid.NewGuid(); };
        }

        public Sesion PorToken(string token)
        {
            lock (db.Cerrojo)
                return db.De<Sesion>().FirstOrDefault(s => s.Activo && s.Token != null && Convert.ToBase64String(s.Token) == token);
        }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            ParameterInfo[] ps = m.GetParameters();
            lock (db.Cerrojo)
            {
                switch (m.Name)
                {
                    case "SeguridadPreAutenticarUsuario":
                        {
                            Usuario u = PorLogin((string)a[0]);
                            r = u != null ? u.SaltBytes : SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("sal:" + a[0])).Take(16).ToArray();
                            return true;
                        }
                    case "SeguridadIniciarSesion":
                        r = IniciarSesion(ps, a);
                        return true;
                    case "SeguridadCambiarClave":
                        {
                            int idSesion = a.OfType<int>().First();
                            byte[][] h = a.OfType<byte[]>().ToArray();
                            Sesion s = db.De<Sesion>().FirstOrDefault(x => x.IdSesion == idSesion);
                            Usuario u = s == null ? null : db.De<Usuario>().FirstOrDefault(x => x.IdOperador == s.IdOperador);
                            if (u == null || !h[0].SequenceEqual(u.HashBytes)) { r = false; return true; }
                            u.HashBytes = h[1]; u.SaltBytes = h[2]; u.DebeCambiarPwd = false;
                            r = true;
                            return true;
                        }
                    case "SeguridadRestablecerClave":
                        {
                            int id = a.OfType<int>().First();
                            byte[][] h = a.OfType<byte[]>().ToArray();
                            Usuario u = db.De<Usuario>().FirstOrDefault(x => x.IdOperador == id);
                            if (u != null) { u.HashBytes = h[0]; u.SaltBytes = h[1]; u.DebeCambiarPwd = true; }
                            r = Resultado(m.ReturnType, u != null);
                            return true;
                        }
                    case "UsuarioVerificarPermiso":
                        {
                            Usuario u = db.De<Usuario>().FirstOrDefault(x => x.IdOperador == a.OfType<int>().First());
                            r = u != null && Permisos(u).ContainsKey(a.OfType<string>().First());
                            return true;
                        }
                    case "UsuarioObtenerFirma":   // the user's scanned signature, as the image class the callers read
                        {
                            Usuario u = db.De<Usuario>().FirstOrDefault(x => x.IdOperador == a.OfType<int>().First());
                            r = u != null && u.Firma != null ? new Img(u.Firma) : null;
                            return true;
                        }
                    case "SeguridadCerrarSesion":
                        {
                            int id = a.OfType<int>().First();
                            foreach (Sesion s in db.De<Sesion>().Where(x => x.IdSesion == id && x.Activo)) { s.Activo = false; s.FechaFin = DateTime.Now; }
                            r = Resultado(m.ReturnType, true);
                            return true;
                        }
                    case "ObtenerSesionActual":
                        r = Actual;
                        return true;
                    case "FechaActual":
                        r = Resultado(m.ReturnType, DateTime.Now);
                        return true;
                    case "FechaHabil":
                    case "FechaHabilReconsideracion":
                        r = FechaHabil(a.OfType<DateTime>().First(), a.OfType<int>().First());
                        return true;
                    case "GeneradorAlfanumerico":
                        r = Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
                        return true;
                }
                if (m.Name.StartsWith("Parametro") && m.Name.Contains("Leer"))
                {
                    r = Parametro(m, ps, a);
                    return true;
                }
            }
            return false;
        }

        static object Resultado(Type ret, object v)
        {
            return ret == typeof(void) ? null : Miembros.Convertir(v, ret);
        }

        Usuario PorLogin(string login)
        {
            return db.De<Usuario>().FirstOrDefault(u => string.Equals(u.Login, (login ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        object IniciarSesion(ParameterInfo[] ps, object[] a)
        {
            string login = a.OfType<string>().First();
            byte[] hash = a.OfType<byte[]>().FirstOrDefault();
            Estacion pc = a.OfType<Estacion>().FirstOrDefault();
            Guid actualizacion = a.OfType<Guid>().FirstOrDefault();
            Sesion pre = a.Where((x, i) => !ps[i].IsOut).OfType<Sesion>().FirstOrDefault() ?? new Sesion();
            int iSesion = -1, iMaestros = -1, iLogin = -1;
            for (int i = 0; i < ps.Length; i++)
            {
                if (!ps[i].IsOut) continue;
                Type t = ps[i].ParameterType.GetElementType();
                if (t == typeof(Sesion)) iSesion = i;
                else if (t == typeof(byte[]))
                {
                    if (ps[i].Name.IndexOf("Maestro", StringComparison.OrdinalIgnoreCase) >= 0 || (iMaestros < 0 && ps[i].Name.IndexOf("Login", StringComparison.OrdinalIgnoreCase) < 0)) iMaestros = i;
                    else iLogin = i;
                }
            }
            Usuario u = PorLogin(login);
            if (u == null || !u.Activo || hash == null || u.HashBytes == null || !hash.SequenceEqual(u.HashBytes))
                return false;

            // The station: the one registered under this machine name, or registered now.
            Estacion est = db.De<Estacion>().FirstOrDefault(e => pc != null && string.Equals(e.Nombre, pc.Nombre, StringComparison.OrdinalIgnoreCase));
            if (est == null)
            {
                est = pc ?? new Estacion();
                est.IdEstacion = db.De<Estacion>().Select(e => e.IdEstacion).DefaultIfEmpty(0).Max() + 1;
                est.IdDependencia = u.IdDependencia;
                est.Activo = true;
                db.Agregar(est);
            }
            if (pc != null) { est.SerieTarjeta = pc.SerieTarjeta; est.SerieHdd = pc.SerieHdd; est.ID = pc.ID; est.Dominio = pc.Dominio; }
            if (est.IdSubDependencia == null) est.IdSubDependencia = est.IdDependencia ?? "";
            Dependencia dep = db.De<Dependencia>().FirstOrDefault(d => d.IdDependencia == est.IdDependencia);
            if (dep != null) est.NombreDependencia = dep.Nombre;

            // Another open session of the user on another station is closed and reported.
            Sesion cerrada = null;
            foreach (Sesion s in db.De<Sesion>().Where(s => s.Activo && s.IdOperador == u.IdOperador).ToList())
            {
                s.Activo = false;
                s.FechaFin = DateTime.Now;
                if (s.IdEstacion != est.IdEstacion) cerrada = s;
            }
            byte[] token = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(token);
            Sesion ses = new Sesion
            {
                IdSesion = db.De<Sesion>().Select(s => s.IdSesion).DefaultIfEmpty(0).Max() + 1,
                FechaInicio = DateTime.Now,
                IdModulo = pre.IdModulo, VersionModulo = pre.VersionModulo, AppServer = pre.AppServer, Puerto = pre.Puerto,
                UsuarioRed = pre.UsuarioRed, OSVersion = pre.OSVersion,
                IdOperador = u.IdOperador, IdEstacion = est.IdEstacion, Estacion = est,
                MacAddress = est.SerieTarjeta, IPAddress = "127.0.0.1",
                Token = token, Activo = true,
                IdDependencia = est.IdDependencia, LoginUsuario = u.Login, NombreUsuario = u.Nombre,
                NombreEstacion = est.Nombre, NombreDependencia = est.NombreDependencia
            };
            db.Agregar(ses);

            Usuario usr = (Usuario)Copiar(u);
            usr.IdSesion = ses.IdSesion;
            usr.HashBytes = null;
            usr.SaltBytes = null;
            if (dep != null) { usr.NombreDependencia = dep.Nombre; usr.SiglaDependencia = dep.Sigla; }
            Login lg = new Login
            {
                KeyMaestro = maestrosActual,
                User = usr,
                Session = ses,
                PC = est,
                ProcEfec = Permisos(u),
                Parametros = db.De<Parametro>().GroupBy(p => p.Nombre).ToDictionary(g => g.Key, g => g.First().Valor)
            };
            a[iLogin] = Empacar(lg);
            a[iMaestros] = actualizacion == maestrosActual ? null : Empacar(ArmarMaestros());
            if (iSesion >= 0) a[iSesion] = cerrada;
            return true;
        }

        /// <summary>The procedures a user may run: its own grants and its groups', less those denied.</summary>
        Dictionary<string, string> Permisos(Usuario u)
        {
            var grupos = new HashSet<int>(db.De<GrupoOperador>().Where(g => g.IdOperador == u.IdOperador).Select(g => g.IdGrupo));
            if (u.Grupos != null) foreach (GrupoOperador g in u.Grupos) grupos.Add(g.IdGrupo);
            var todos = db.De<OperadorProcedimiento>().Where(p => p.IdOperador == u.IdOperador || grupos.Contains(p.IdOperador)).ToList();
            if (u.Permisos != null) todos.AddRange(u.Permisos);
            var negados = new HashSet<string>(todos.Where(p => p.Denegado).Select(p => p.IdProcedimiento));
            var nombres = db.De<Procedimiento>().GroupBy(p => p.IdProcedimiento).ToDictionary(g => g.Key, g => g.First().Nombre);
            var r = new Dictionary<string, string>();
            foreach (OperadorProcedimiento p in todos)
                if (!p.Denegado && !negados.Contains(p.IdProcedimiento) && !r.ContainsKey(p.IdProcedimiento))
                {
                    string n;
                    r.Add(p.IdProcedimiento, nombres.TryGetValue(p.IdProcedimiento, out n) && n != null ? n : p.IdProcedimiento);
                }
            return r;
        }

        Maestros ArmarMaestros()
        {
            Maestros m = new Maestros { Current = maestrosActual };
            foreach (FieldInfo f in typeof(Maestros).GetFields().Where(f => f.FieldType.IsArray))
            {
                Type el = f.FieldType.GetElementType();
                var filas = db.Filas.Where(x => el.IsInstanceOfType(x)).ToList();
                Array arr = Array.CreateInstance(el, filas.Count);
                for (int i = 0; i < filas.Count; i++) arr.SetValue(filas[i], i);
                f.SetValue(m, arr);
            }
            return m;
        }

        static object Copiar(object o)
        {
            var bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, o);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }

        static byte[] Empacar(object o)
        {
            using (var plano = new MemoryStream())
            using (var comprimido = new MemoryStream())
            {
                new BinaryFormatter().Serialize(plano, o);
                plano.Position = 0;
                BZip2.Compress(plano, comprimido, false, 9);
                return comprimido.ToArray();
            }
        }

        /// <summary>A parameter by name, the most specific first: NAME_arg for each other argument, then NAME.
        /// ParametroSys*/ParametroUpdateVersion* read the parameters SYS (or the type given) and UPDATEVERSION.</summary>
        object Parametro(MethodInfo m, ParameterInfo[] ps, object[] a)
        {
            var textos = a.Where((x, i) => !ps[i].IsOut && x != null).Select(x => Convert.ToString(x).Trim()).ToList();
            string nombre;
            if (m.Name.StartsWith("ParametroUpdateVersion")) nombre = "UPDATEVERSION";
            else if (m.Name.StartsWith("ParametroSys")) nombre = a.OfType<string>().LastOrDefault() ?? "SYS";
            else nombre = a.OfType<string>().FirstOrDefault();
            var nombres = textos.Where(t => t != nombre && t.Length > 0).Select(t => nombre + "_" + t).Concat(new[] { nombre });
            Parametro p = null;
            foreach (string n in nombres)
                if ((p = db.De<Parametro>().FirstOrDefault(x => string.Equals(x.Nombre, n, StringComparison.OrdinalIgnoreCase))) != null) break;
            if (m.ReturnType == typeof(Parametro)) return p;
            if (m.ReturnType == typeof(void)) return null;
            if (typeof(System.Collections.IEnumerable).IsAssignableFrom(m.ReturnType) && m.ReturnType != typeof(string))
                return motor.Dar(m.ReturnType, p == null ? db.De<Parametro>().Cast<object>().ToList() : new List<object> { p }, new Plan { Resto = new string[0], Tabla = "Parametro", Tipo = typeof(Parametro) }, null);
            return p == null ? (m.ReturnType == typeof(string) ? null : Resultado(m.ReturnType, null)) : Resultado(m.ReturnType, p.Valor);
        }

        /// <summary>The date the given number of business days after fecha: no weekends, no DiaInhabil rows.</summary>
        DateTime FechaHabil(DateTime fecha, int dias)
        {
            DateTime d = fecha.Date;
            for (int n = 0; n < dias; )
            {
                d = d.AddDays(1);
                if (!Inhabil(d)) n++;
            }
            return d;
        }

        bool Inhabil(DateTime d)
        {
            return d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday
                || db.De<Registro>().Any(r => r.Tabla == "DiaInhabil" && Convert.ToInt32(r.Campos["Dia"]) == d.Day && Convert.ToInt32(r.Campos["Mes"]) == d.Month);
        }
    }
}
