// Stand-in for the application server's database: the records the client's IServicio calls work on,
// kept in memory and seeded at start from seed.json (one array of records per entity type).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    /// <summary>A record of a table no entity class describes (named after the member's noun).</summary>
    public sealed class Registro
    {
        public readonly string Tabla;
        public readonly Dictionary<string, object> Campos = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public Registro(string tabla) { Tabla = tabla; }
    }

    public sealed class Almacen
    {
        public static readonly Assembly Entidades = typeof(Usuario).Assembly;
        static readonly Dictionary<string, Type> tipos = Entidades.GetTypes()
            .Where(t => t.IsClass && t.IsPublic && !t.IsAbstract && t.Namespace != null && t.Namespace.StartsWith("Torbeto.Sim.Entidad"))
            .GroupBy(t => t.Name, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.OrderBy(t => t.Namespace.Length).First(), StringComparer.OrdinalIgnoreCase);

        public readonly object Cerrojo = new object();
        readonly List<object> filas = new List<object>();
        int secuencia = 1000;

        public static Type TipoEntidad(string nombre)
        {
            Type t;
            return nombre != null && tipos.TryGetValue(nombre, out t) ? t : null;
        }

        public static IEnumerable<Type> TiposEntidad { get { return tipos.Values; } }

        public static bool EsEntidad(Type t)
        {
            return t != null && t.Assembly == Entidades && t.IsClass && !typeof(Delegate).IsAssignableFrom(t);
        }

        public List<object> Filas { get { return filas; } }

        public int Siguiente() { return ++secuencia; }

        public void Agregar(object fila) { filas.Add(fila); }

        public bool Quitar(object fila) { return filas.Remove(fila); }

        /// <summary>A procedure's detail record (Prorroga, Visa, Permiso...: a class derived from TramiteInm) is kept
        /// in its own table beside the procedure's row, under the same number: it is no row of the procedure's table.</summary>
        public static bool Detalle(Type t)
        {
            return t != typeof(TramiteInm) && typeof(TramiteInm).IsAssignableFrom(t);
        }

        static bool DeTabla(Type t, object f)
        {
            return t.IsInstanceOfType(f) && (Detalle(t) || !Detalle(f.GetType()));
        }

        /// <summary>The detail records that stand for their procedure: each number's first, where the procedure
        /// has no row of its own (a visa or CCM procedure stored only as its Visa / CambioCalMig record).</summary>
        public HashSet<object> Suplentes()
        {
            var propios = new HashSet<string>(filas.OfType<TramiteInm>().Where(f => !Detalle(f.GetType())).Select(f => f.NumeroTramite ?? ""));
            var r = new HashSet<object>();
            foreach (var g in filas.OfType<TramiteInm>().Where(f => Detalle(f.GetType()) && !propios.Contains(f.NumeroTramite ?? "")).GroupBy(f => f.NumeroTramite ?? ""))
                r.Add(g.First());
            return r;
        }

        /// <summary>Rows of type t (and its subclasses), or of the free table named tabla.</summary>
        public List<object> De(Type t, string tabla)
        {
            if (t != null) return De(t).ToList();
            return filas.OfType<Registro>().Where(r => string.Equals(r.Tabla, tabla, StringComparison.OrdinalIgnoreCase)).Cast<object>().ToList();
        }

        IEnumerable<object> De(Type t)
        {
            HashSet<object> s = !Detalle(t) && t.IsAssignableFrom(typeof(TramiteInm)) ? Suplentes() : null;
            return filas.Where(f => DeTabla(t, f) || (s != null && s.Contains(f)));
        }

        public IEnumerable<T> De<T>() { return De(typeof(T)).Cast<T>(); }

        /// <summary>Reads seed.json: { "EntityType": [ { "Property": value, ... }, ... ], ... }.</summary>
        public void Sembrar(string ruta)
        {
            JObject raiz = JObject.Parse(File.ReadAllText(ruta));
            foreach (JProperty tabla in raiz.Properties())
            {
                if (tabla.Name.StartsWith("_")) continue;   // comments
                Type t = TipoEntidad(tabla.Name);
                foreach (JObject o in tabla.Value.Children<JObject>())
                {
                    object fila = t != null ? Miembros.Nuevo(t) : new Registro(tabla.Name);
                    foreach (JProperty p in o.Properties())
                    {
                        Type tp = Miembros.TipoDe(fila, p.Name) ?? typeof(object);
                        object v = p.Value.Type == JTokenType.Null ? null
                            : tp == typeof(object) ? ((JValue)p.Value).Value : p.Value.ToObject(tp);
                        if (!Miembros.Asignar(fila, p.Name, v))
                            throw new InvalidDataException(tabla.Name + "." + p.Name + ": no existe en la entidad");
                    }
                    filas.Add(fila);
                }
            }
        }
    }

    /// <summary>Reads and writes entity members (properties, public fields, the field behind a read-only
    /// property) and free records by name, ignoring case.</summary>
    public static class Miembros
    {
        static readonly Dictionary<Type, Dictionary<string, MemberInfo>> cache = new Dictionary<Type, Dictionary<string, MemberInfo>>();

        public static Dictionary<string, MemberInfo> De(Type t)
        {
            lock (cache)
            {
                Dictionary<string, MemberInfo> m;
                if (cache.TryGetValue(t, out m)) return m;
                m = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase);
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                {
                    foreach (PropertyInfo p in b.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (p.GetIndexParameters().Length == 0 && !m.ContainsKey(p.Name)) m[p.Name] = p;
                    foreach (FieldInfo f in b.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (!m.ContainsKey(f.Name)) m[f.Name] = f;
                }
                cache[t] = m;
                return m;
            }
        }

        public static IEnumerable<string> Nombres(object fila)
        {
            Registro r = fila as Registro;
            return r != null ? r.Campos.Keys.ToList() : (IEnumerable<string>)De(fila.GetType()).Keys;
        }

        public static Type TipoDe(object fila, string nombre)
        {
            if (fila is Registro) return typeof(object);
            return TipoMiembro(fila.GetType(), nombre);
        }

        public static Type TipoMiembro(Type t, string nombre)
        {
            MemberInfo mi;
            if (!De(t).TryGetValue(nombre, out mi)) return null;
            return mi is PropertyInfo ? ((PropertyInfo)mi).PropertyType : ((FieldInfo)mi).FieldType;
        }

        public static object Leer(object fila, string nombre)
        {
            Registro r = fila as Registro;
            if (r != null) { object v; return r.Campos.TryGetValue(nombre, out v) ? v : null; }
            MemberInfo mi;
            if (!De(fila.GetType()).TryGetValue(nombre, out mi)) return null;
            PropertyInfo p = mi as PropertyInfo;
            if (p == null) return ((FieldInfo)mi).GetValue(fila);
            try { return p.CanRead ? p.GetValue(fila, null) : null; } catch (TargetInvocationException) { return null; }
        }

        public static bool Asignar(object fila, string nombre, object valor)
        {
            Registro r = fila as Registro;
            if (r != null) { r.Campos[nombre] = valor; return true; }
            MemberInfo mi;
            if (!De(fila.GetType()).TryGetValue(nombre, out mi)) return false;
            PropertyInfo p = mi as PropertyInfo;
            if (p == null) { FieldInfo f = (FieldInfo)mi; f.SetValue(fila, Convertir(valor, f.FieldType)); return true; }
            object v = Convertir(valor, p.PropertyType);
            // a property a subclass hides (Prorroga.IdTipoTramite over TramiteInm's): the base's copy too
            for (Type b = p.DeclaringType.BaseType; b != null && b != typeof(object); b = b.BaseType)
            {
                PropertyInfo oculta = b.GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (oculta != null && oculta.PropertyType == p.PropertyType && oculta.CanWrite && oculta.GetSetMethod() != null) oculta.SetValue(fila, v, null);
            }
            if (p.CanWrite && p.GetSetMethod() != null) { p.SetValue(fila, v, null); return true; }
            // A read-only property: its backing field (m_name, _name or name).
            for (Type b = fila.GetType(); b != null; b = b.BaseType)
                foreach (FieldInfo f in b.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    string n = f.Name.TrimStart('_');
                    if (n.StartsWith("m_")) n = n.Substring(2);
                    if (string.Equals(n, p.Name, StringComparison.OrdinalIgnoreCase) && f.FieldType == p.PropertyType)
                    { f.SetValue(fila, v); return true; }
                }
            return true;   // computed property: nothing to keep
        }

        public static object Convertir(object v, Type t)
        {
            if (t == typeof(object) || t == null) return v;
            Type u = Nullable.GetUnderlyingType(t);
            if (v == null || v is DBNull) return t.IsValueType && u == null ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            Type d = u ?? t;
            try
            {
                if (d == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
                string s = v as string;
                if (d == typeof(Guid)) return s != null ? (s.Length == 0 ? Guid.Empty : new Guid(s)) : Guid.Empty;
                if (d.IsEnum) return s != null ? Enum.Parse(d, s, true) : Enum.ToObject(d, v);
                if (d == typeof(char)) return s != null ? (s.Length > 0 ? s[0] : '\0') : Convert.ToChar(v);
                if (s != null && s.Trim().Length == 0) return u != null ? null : Activator.CreateInstance(d);
                if (d == typeof(bool) && s != null) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("S", StringComparison.OrdinalIgnoreCase);
                if (d == typeof(DateTime) && s != null) return DateTime.Parse(s, CultureInfo.InvariantCulture);
                if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(d)) return Convert.ChangeType(v, d, CultureInfo.InvariantCulture);
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            catch (OverflowException) { }
            return u != null || !t.IsValueType ? null : Activator.CreateInstance(t);
        }

        /// <summary>A name reduced for matching: no type prefix (sNombre, nIdX, m_x), lower case, Nro/Num read as
        /// Numero.</summary>
        public static string Normal(string n)
        {
            if (n == null) return "";
            n = n.TrimStart('_');
            foreach (string pre in new[] { "m_", "p_", "v_", "str", "int", "obj", "ent", "s", "n", "i", "b", "d", "x", "o", "c" })
                if (n.Length > pre.Length + 1 && n.StartsWith(pre) && (char.IsUpper(n[pre.Length]) || pre.EndsWith("_")))
                { n = n.Substring(pre.Length); break; }
            n = n.Replace("_", "").ToLowerInvariant();
            if (n.StartsWith("nro")) n = "numero" + n.Substring(3);
            else if (n.StartsWith("num") && !n.StartsWith("numero")) n = "numero" + n.Substring(3);
            return n;
        }

        /// <summary>Copies src's members that have a value onto dst (same names), leaving the rest.</summary>
        public static void Fusionar(object dst, object src)
        {
            foreach (string n in Nombres(src))
            {
                object v = Leer(src, n);
                if (TieneValor(v) || v is bool) Asignar(dst, n, v);
            }
        }

        public static bool TieneValor(object v)
        {
            if (v == null || v is DBNull || v is bool) return false;
            string s = v as string;
            if (s != null) return s.Trim().Length > 0;
            if (v is Guid) return (Guid)v != Guid.Empty;
            if (v is DateTime) return (DateTime)v != DateTime.MinValue;
            if (v is char) return (char)v != '\0';
            if (v is IConvertible && v.GetType().IsPrimitive || v is decimal)
                return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0m;
            if (v is ICollection) return ((ICollection)v).Count > 0;
            return true;
        }

        /// <summary>A new instance of t: by its parameterless constructor, else by its shortest one with default values.</summary>
        public static object Nuevo(Type t)
        {
            if (t.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(t);
            ConstructorInfo c = t.GetConstructors().OrderBy(x => x.GetParameters().Length).First();
            return c.Invoke(c.GetParameters().Select(x => x.ParameterType.IsValueType ? Activator.CreateInstance(x.ParameterType) : null).ToArray());
        }

        /// <summary>A copy of fila as type t, member by member (for a read that asks for a related class).</summary>
        public static object Como(object fila, Type t)
        {
            // a detail record standing for its procedure (a Visa read as TramiteInm) goes as the procedure's own class
            if (t.IsInstanceOfType(fila) && !(Almacen.Detalle(fila.GetType()) && Almacen.EsEntidad(t) && !Almacen.Detalle(t))) return fila;
            object o = Nuevo(t);
            foreach (string n in Nombres(fila))
                if (TipoDe(o, n) != null)
                {
                    object v = Leer(fila, n);
                    Type tt = TipoDe(o, n);
                    if (v == null || tt.IsInstanceOfType(v) || Nullable.GetUnderlyingType(tt) != null || v is IConvertible)
                        Asignar(o, n, v);
                }
            return o;
        }
    }
}
