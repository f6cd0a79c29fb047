// Stand-in for the application server's business layer: performs an IServicio member's work on the
// in-memory store by what its name and signature say (verb, entity, arguments matched to members by name).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public enum Accion { Leer, Insertar, Modificar, Eliminar, Desasociar, Anular, Activar, Finalizar, Existe }

    /// <summary>What a member's name says: its verb, the words around it and the table it works on.</summary>
    public sealed class Plan
    {
        public Accion Accion;
        public string[] Palabras;      // all words of the name
        public string[] Resto;         // words after the verb, up to "Por"/"Para"/...
        public List<string> Pistas = new List<string>();   // what "...PorX" / "...PorXYZ" names
        public Type Tipo;              // entity class worked on (null: free table)
        public string Tabla;           // free table name when Tipo is null
        public bool Ultimo;            // "...Ultimo...": the latest record
    }

    public sealed class Motor
    {
        readonly Almacen db;
        readonly Func<Sesion> sesionActual;

        public Motor(Almacen db, Func<Sesion> sesionActual) { this.db = db; this.sesionActual = sesionActual; }

        /// <summary>Set when a write touches a table Maestros carries, so the next login resends it.</summary>
        public event Action<Type> Cambio;

        static readonly Dictionary<string, Accion> verbos = new Dictionary<string, Accion>(StringComparer.OrdinalIgnoreCase);
        static Motor()
        {
            Action<Accion, string> v = (a, l) => { foreach (string w in l.Split(' ')) verbos[w] = a; };
            v(Accion.Leer, "leer lee obtener obt obten get mostrar visualizar ver devuelve cargar descargar consulta consultar " +
                "busca buscar busqueda listar lista listado list listporrecibir filtrar reporte tabla calcular nomb");
            v(Accion.Insertar, "insertar ins inst insert registrar registra regis registro reg grabar guardar agregar crear upload " +
                "nuevo generar");
            v(Accion.Modificar, "modificar modifica modificaridmov actualizar actualiza actual act upd update mantenimiento asociar " +
                "enviar recibir procesar cambiar set firmar deriva derivar subsanar aprobar asignar retroceder revertir devolver");
            v(Accion.Eliminar, "eliminar delete borrar");
            v(Accion.Desasociar, "quitar retirar desasociar");
            v(Accion.Anular, "anular cancelar desactivar inactivar invalidar bloquear");
            v(Accion.Activar, "activar habilitar reactivar desbloquear");
            v(Accion.Finalizar, "finalizar finaliza culminar culminado cerrar concluir");
            v(Accion.Existe, "existe exist validar valida validacion verificar verifica is es tiene");
        }

        static readonly HashSet<string> ruido = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "existencia", "existe", "datos", "dato", "de", "del", "el", "la", "los", "las" };

        static readonly HashSet<string> cortes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "por", "porfecha", "para", "con", "de", "del", "x", "xpor", "sin", "segun", "en" };

        public static string[] Palabras(string nombre)
        {
            return Regex.Matches(nombre, "[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+").Cast<Match>().Select(m => m.Value).ToArray();
        }

        // ---------------------------------------------------------------- name -> plan

        public Plan Planear(MethodInfo m, object[] args)
        {
            Plan p = new Plan { Palabras = Palabras(m.Name) };
            string[] w = p.Palabras;
            // A name that starts with an entity class name: the verb comes after it.
            int inicio = 0;
            Type prefijo = null;
            for (int k = w.Length; k >= 1 && prefijo == null; k--)
            {
                Type t = Almacen.TipoEntidad(string.Concat(w.Take(k)));
                if (t != null && (k < w.Length || w.Length == 1)) { prefijo = t; inicio = k; }
            }
            int iv = -1;
            for (int i = inicio; i < w.Length && iv < 0; i++)
                if (verbos.ContainsKey(w[i])) iv = i;
            if (iv < 0 && prefijo != null)   // e.g. "RegistroMail..." read as a verb after all
                for (int i = 0; i < w.Length && iv < 0; i++) if (verbos.ContainsKey(w[i])) iv = i;
            p.Accion = iv >= 0 ? verbos[w[iv]]
                : m.ReturnType == typeof(void) ? (args.Any(a => a != null && Almacen.EsEntidad(Elemento(a.GetType()))) ? Accion.Insertar : Accion.Modificar)
                : Accion.Leer;
            // A form-state argument (Agregar/Nuevo, Modificar/Editar, Anular, ...) says the action of a "...Mantenimiento".
            foreach (object a in args)
                if (EsEstadoForm(a))
                {
                    string e = a.ToString().ToLowerInvariant();
                    p.Accion = Regex.IsMatch(e, "agreg|nuevo|insert") ? Accion.Insertar : e.StartsWith("anul") ? Accion.Anular
                        : e.StartsWith("reactiv") ? Accion.Activar : e.StartsWith("elimin") ? Accion.Eliminar
                        : Regex.IsMatch(e, "modif|edit|edicion|update|actualiz") ? Accion.Modificar : p.Accion;
                }
            // a flag named by a verb ("bloquear": true blocks, false unblocks) says which of the two is done
            ParameterInfo[] pf = m.GetParameters();
            for (int i = 0; i < pf.Length && i < args.Length; i++)
            {
                Accion a;
                if (args[i] is bool && verbos.TryGetValue(pf[i].Name, out a) && (a == Accion.Anular || a == Accion.Activar))
                    p.Accion = (bool)args[i] ? a : a == Accion.Anular ? Accion.Activar : Accion.Anular;
            }
            var resto = new List<string>();
            int j = iv + 1;
            while (j < w.Length && ruido.Contains(w[j])) j++;
            for (; j < w.Length && !cortes.Contains(w[j]); j++) resto.Add(w[j]);
            p.Resto = resto.ToArray();
            for (int i = 0; i < w.Length; i++)
                if (w[i].Equals("Por", StringComparison.OrdinalIgnoreCase) || w[i] == "x")
                {
                    var pista = new List<string>();
                    for (int k = i + 1; k <= w.Length; k++)
                        if (k == w.Length || w[k] == "Y" || cortes.Contains(w[k]))
                        {
                            for (int q = pista.Count; q >= Math.Min(2, pista.Count) && q > 0; q--) p.Pistas.Add(string.Concat(pista.Take(q)));
                            pista.Clear();
                            if (k < w.Length && w[k] != "Y") break;
                        }
                        else pista.Add(w[k]);
                }
            p.Ultimo = w.Any(x => x.StartsWith("Ultim", StringComparison.OrdinalIgnoreCase) || x.Equals("Last", StringComparison.OrdinalIgnoreCase));

            // The noun: the words before the verb, or after it when the name starts with the verb.
            string[] sust = iv > 0 ? w.Take(iv).ToArray() : p.Resto;
            if (prefijo != null && (iv < 0 || iv >= inicio)) sust = w.Take(inicio).ToArray();
            Type porNombre = Resolver(sust);
            Type devuelto = Almacen.EsEntidad(Elemento(m.ReturnType)) ? Elemento(m.ReturnType) : null;
            ParameterInfo[] ps = m.GetParameters();
            Type argumento = ps.Select((x, i) => Elemento(args[i] != null ? args[i].GetType() : x.ParameterType)).FirstOrDefault(Almacen.EsEntidad);
            if (p.Accion == Accion.Leer || p.Accion == Accion.Existe)
                p.Tipo = devuelto ?? porNombre ?? argumento;
            else
                p.Tipo = prefijo ?? argumento ?? porNombre ?? devuelto;
            p.Tabla = p.Tipo != null ? p.Tipo.Name : string.Concat(sust.Length > 0 ? sust : w);
            return p;
        }

        /// <summary>The entity class a noun names: in full, abbreviated ("CarnetExtran": CarnetExtranjeria), or
        /// qualified ("Revisor": UsuarioRevisor, the one holding records first).</summary>
        Type Resolver(string[] sust)
        {
            string n = string.Concat(sust);
            Type t = Almacen.TipoEntidad(n);
            if (t != null || n.Length < 5) return t;
            return Almacen.TiposEntidad.Where(x => x.Name.StartsWith(n, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.Name.Length).FirstOrDefault()
                ?? Almacen.TiposEntidad.Where(x => x.Name.EndsWith(n, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(x => db.Filas.Any(f => f.GetType() == x) ? 0 : 1).ThenBy(x => x.Name.Length).FirstOrDefault();
        }

        /// <summary>The element class of a collection type (or the type itself).</summary>
        public static Type Elemento(Type t)
        {
            if (t == null || t == typeof(string) || t == typeof(byte[])) return t;
            if (t.IsByRef) t = t.GetElementType();
            if (t.IsArray) return t.GetElementType();
            if (typeof(IDictionary).IsAssignableFrom(t) && t.IsGenericType) return t.GetGenericArguments()[1];
            for (Type b = t; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericArguments().Length == 1 && typeof(IEnumerable).IsAssignableFrom(b))
                    return b.GetGenericArguments()[0];
            if (t.IsInterface && t.IsGenericType && t.GetGenericArguments().Length == 1) return t.GetGenericArguments()[0];
            if (typeof(CollectionBase).IsAssignableFrom(t))
            {
                MethodInfo add = t.GetMethods().FirstOrDefault(x => x.Name == "Add" && x.GetParameters().Length == 1);
                if (add != null) return add.GetParameters()[0].ParameterType;
            }
            return t;
        }

        static bool EsEstadoForm(object a)
        {
            return a is Enum && a.GetType().Name.StartsWith("Estado") && a.GetType().Name.Contains("Form");
        }

        static IEnumerable<object> Entidades(object a)
        {
            if (a == null || a is string || a is byte[]) yield break;
            if (Almacen.EsEntidad(a.GetType()) && !(a is IEnumerable)) { yield return a; yield break; }
            IDictionary d = a as IDictionary;
            IEnumerable e = d != null ? d.Values : a as IEnumerable;
            if (e != null)
                foreach (object x in e)
                    if (x != null && Almacen.EsEntidad(x.GetType())) yield return x;
        }

        // ---------------------------------------------------------------- keys

        static readonly Dictionary<Type, KeyValuePair<string, bool>> claves = new Dictionary<Type, KeyValuePair<string, bool>>();

        /// <summary>A class's key: the member its name gives (IdX, nIdX, NumeroX... for the class or a base class,
        /// "strong"), else its first id-like member (weak: it may be a reference to another table).</summary>
        static KeyValuePair<string, bool> ClaveInfo(Type t)
        {
            lock (claves)
            {
                KeyValuePair<string, bool> r;
                if (claves.TryGetValue(t, out r)) return r;
                var m = Miembros.De(t);
                for (Type b = t; b != null && b != typeof(object) && r.Key == null; b = b.BaseType)
                {
                    string[] w = Palabras(b.Name);
                    for (int k = w.Length; k >= Math.Min(2, w.Length) && r.Key == null; k--)
                    {
                        string n = string.Concat(w.Take(k));
                        foreach (string c in new[] { "Id" + n, "nId" + n, "sId" + n, "Numero" + n, "sNumero" + n, "Cod" + n })
                            if (m.ContainsKey(c)) { r = new KeyValuePair<string, bool>(m[c].Name, true); break; }
                    }
                }
                if (r.Key == null)
                {
                    string id = m.Keys.FirstOrDefault(n => Miembros.Normal(n).StartsWith("id") && EsSimple(Miembros.TipoMiembro(t, n)))
                        ?? m.Keys.FirstOrDefault(n => Miembros.Normal(n).StartsWith("numero") && EsSimple(Miembros.TipoMiembro(t, n)));
                    r = new KeyValuePair<string, bool>(id, false);
                }
                claves[t] = r;
                return r;
            }
        }

        /// <summary>The member of fila that refers to a record of class t, named as a key is named after the
        /// leading words of t's name ("NumeroSolicitud" in a report of a SolicitudVulnerable).</summary>
        static string Referencia(object fila, Type t)
        {
            var m = Miembros.De(fila.GetType());
            string[] w = Palabras(t.Name);
            for (int k = w.Length; k >= 1; k--)
            {
                string n = string.Concat(w.Take(k));
                foreach (string c in new[] { "Id" + n, "nId" + n, "Numero" + n, "sNumero" + n })
                    if (m.ContainsKey(c)) return m[c].Name;
            }
            return null;
        }

        public static string Clave(Type t)
        {
            return t == null ? "Id" : ClaveInfo(t).Key;
        }

        static string ClaveDe(object fila)
        {
            return fila is Registro ? "Id" : Clave(fila.GetType());
        }

        static bool Fuerte(object fila)
        {
            return fila is Registro || ClaveInfo(fila.GetType()).Value;
        }

        static bool EsSimple(Type t)
        {
            if (t == null) return false;
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Guid) || t == typeof(DateTime);
        }

        static bool EsClaveNombre(string n)
        {
            string x = Miembros.Normal(n);
            return x.StartsWith("id") || x.StartsWith("numero") || x.StartsWith("cod") || x.StartsWith("login") || x.StartsWith("sigla");
        }

        object NuevaClave(object fila, string clave)
        {
            Type t = fila is Registro ? typeof(int) : Miembros.TipoDe(fila, clave);
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(Guid)) return Guid.NewGuid();
            if (u == typeof(string))
            {
                int n = db.Siguiente();
                if (Miembros.Normal(clave) == "numerotramite") return PrefijoTramite(fila) + DateTime.Now.ToString("yy") + n.ToString("D7");
                return n.ToString(CultureInfo.InvariantCulture);
            }
            if (u == typeof(char)) return 'A';
            long max = 0;
            foreach (object f in db.Filas)
                if (f.GetType() == fila.GetType() || (f is Registro && fila is Registro && ((Registro)f).Tabla == ((Registro)fila).Tabla))
                {
                    object v = Miembros.Leer(f, clave);
                    long x;
                    if (v != null && long.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), out x) && x > max) max = x;
                }
            return Miembros.Convertir(max + 1, u);
        }

        string PrefijoTramite(object fila)
        {
            string dep = Miembros.Leer(fila, "IdDependencia") as string;
            Sesion s = sesionActual();
            if (string.IsNullOrEmpty(dep) && s != null) dep = s.IdDependencia;
            Dependencia d = db.De<Dependencia>().FirstOrDefault(x => x.IdDependencia == dep);
            return d != null && !string.IsNullOrEmpty(d.PrefijoTramite) ? d.PrefijoTramite : "LM";
        }

        // ---------------------------------------------------------------- matching

        /// <summary>The member of fila an argument named arg stands for: same name, or one ending in the other.</summary>
        static string Miembro(object fila, string arg, bool exacto, bool abreviado = true)
        {
            string a = Miembros.Normal(arg);
            if (a.Length == 0) return null;
            foreach (string n in Miembros.Nombres(fila)) if (Miembros.Normal(n) == a) return n;
            if (exacto) return null;
            // one name ending in the other; of several, an id/number first ("tramite": NumeroTramite)
            string fin = Miembros.Nombres(fila).Where(n =>
            {
                string x = Miembros.Normal(n);
                return (x.Length >= 5 && a.EndsWith(x)) || (a.Length >= 5 && x.EndsWith(a));
            }).OrderBy(n => EsClaveNombre(n) ? 0 : 1).FirstOrDefault();
            if (fin != null) return fin;
            // another class's key naming the record it refers to by its leading words ("idRecursoAdm": IdRecurso)
            string refiere = Miembros.Nombres(fila).Where(n => { string x = Miembros.Normal(n); return x.Length >= 5 && x.StartsWith("id") && a.StartsWith(x); })
                .OrderByDescending(n => n.Length).FirstOrDefault();
            if (refiere != null && Almacen.TiposEntidad.Any(t => t != fila.GetType() && Miembros.Normal(Clave(t)) == a)) return refiere;
            // an abbreviation: "numTram" for NumeroTramite, "estado" for EstadoActual
            if (a.Length >= 5 && abreviado)
                foreach (string n in Miembros.Nombres(fila))
                    if (Miembros.Normal(n).StartsWith(a)) return n;
            // a one-letter type prefix written in lower case ("cpaterno": ApellidoPaterno)
            if (a.Length > 5 && "csnibdxo".IndexOf(a[0]) >= 0 && arg.Length > 1 && char.IsLower(arg[1]) && !a.StartsWith("numero") && !a.StartsWith("id"))   // "numTram", "idOperador": a word
                return Miembro(fila, arg.Substring(1), false, abreviado);
            return null;
        }

        /// <summary>Whether a value of type a can stand for a key of type k (same type, or text and number).</summary>
        static bool Compatible(Type k, Type a)
        {
            if (k == null || a == null) return false;
            k = Nullable.GetUnderlyingType(k) ?? k;
            a = Nullable.GetUnderlyingType(a) ?? a;
            Func<Type, bool> num = t => t == typeof(int) || t == typeof(long) || t == typeof(short);
            return k == a || (k == typeof(string) && num(a)) || (num(k) && num(a));
        }

        /// <summary>The argument that names a single record by its key though its name says otherwise: the first
        /// simple argument, when its type fits the key and its name is no other member's.</summary>
        static int ArgumentoClave(object ej, string clave, ParameterInfo[] ps, object[] args, List<object> filas)
        {
            if (ej == null || clave == null) return -1;
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].IsOut || args[i] == null || !EsSimple(args[i].GetType()) || args[i] is bool) continue;
                string exacto = Miembro(ej, ps[i].Name, true), suelto = Miembro(ej, ps[i].Name, false, false);   // "tramite": NumeroTramite, not the key
                if (suelto != null && !filas.Any(f => Miembros.TieneValor(Miembros.Leer(f, suelto)))) suelto = null;   // not one no stored row fills ("xzDependenciaActual")
                if (exacto == null && suelto != null && suelto != clave && !Fuerte(ej)) return -1;   // a guessed (weak) key is no argument's that names another member ("tipoTramite": IdTipoTramite)
                return (exacto == null || exacto == clave) && (suelto == null || suelto == clave || exacto == clave || !EsClaveNombre(suelto)) && Compatible(Miembros.TipoDe(ej, clave), args[i].GetType()) && !Comodin(args[i]) ? i : -1;
            }
            return -1;
        }

        static bool Comodin(object v)
        {
            if (v == null || v is bool) return true;
            string s = v as string;
            if (s != null) { s = s.Trim(); return s.Length == 0 || s == "%" || s == "*" || s.Equals("TODOS", StringComparison.OrdinalIgnoreCase) || s.Equals("TODAS", StringComparison.OrdinalIgnoreCase); }
            if (v is Guid) return (Guid)v == Guid.Empty;
            if (v is DateTime) return (DateTime)v == DateTime.MinValue;
            if (v is Enum) return false;
            if (v.GetType().IsPrimitive || v is decimal) { decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return d == 0 || d == -1; }
            return false;
        }

        static string Texto(object v)
        {
            if (v == null) return null;
            if (v is DateTime) return ((DateTime)v).ToString("yyyyMMdd");
            return Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        }

        static bool Coincide(object guardado, object filtro, bool clave)
        {
            if (guardado == null) return false;
            string g = Texto(guardado), f = Texto(filtro);
            if (filtro is string && !clave && f.Length > 2 && guardado is string)
                return g.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0;
            return string.Equals(g, f, StringComparison.OrdinalIgnoreCase);
        }

        public sealed class Filtro { public string Arg; public object Valor; public Func<object, bool> Prueba; public bool Clave; }

        /// <summary>The filters an argument list gives on rows of the plan's table: by member name, a date
        /// range, an entity's filled members, or a join through another table sharing the table's key.</summary>
        List<Filtro> Filtros(Plan p, ParameterInfo[] ps, object[] args, List<object> muestra, bool uno, out bool sinCoincidir)
        {
            var r = new List<Filtro>();
            sinCoincidir = false;
            // a row of the class asked for (not of a subclass, whose own members the arguments don't name)
            // (where none is stored, one of the nearest subclass: a procedure, not an extension with its own "Tipo")
            object ej = muestra.FirstOrDefault(f => f.GetType() == p.Tipo) ?? muestra.OrderBy(f => Profundidad(f.GetType())).FirstOrDefault() ?? (p.Tipo != null ? Miembros.Nuevo(p.Tipo) : null);
            string clave = p.Tipo != null ? Clave(p.Tipo) : "Id";
            // hints a directly matched argument already covers are spent
            var pistas = ej == null ? new List<string>() : p.Pistas.Where(h =>
            {
                string mh = Miembro(ej, h, false);
                return mh == null || !ps.Any(x => !x.IsOut && Miembro(ej, x.Name, false) == mh);
            }).ToList();
            // two dates whose names say nothing: from, to
            var fechas = Enumerable.Range(0, ps.Length).Where(i => !ps[i].IsOut && args[i] is DateTime && (DateTime)args[i] != DateTime.MinValue).ToList();
            bool rangoPorOrden = fechas.Count == 2 && fechas.All(i => !Regex.IsMatch(Miembros.Normal(ps[i].Name), "ini|desde|inicio|fin|hasta"));
            // "...PorNumeroTramite(string numero)": what the name says it is read by, not the key
            bool porOtro = ej != null && !(ej is Registro) && p.Pistas.Any(h => { string mh = Miembro(ej, h, true); return mh != null && mh != clave; });
            int porClave = uno && !(ej is Registro) && !porOtro ? ArgumentoClave(ej, clave, ps, args, muestra) : -1;
            for (int i = 0; i < ps.Length; i++)
            {
                object v = args[i];
                if (ps[i].IsOut || EsEstadoForm(v)) continue;
                string nombre = ps[i].Name;
                if (v != null && Almacen.EsEntidad(v.GetType()) && !(v is IEnumerable))
                {
                    if (ej == null) continue;
                    foreach (string na in Miembros.Nombres(v))
                    {
                        object x = Miembros.Leer(v, na);
                        // the key of another class's record stands for the row's reference to it ("nIdSolicitudVulnerable": NumeroSolicitud)
                        string n = Miembros.TipoDe(ej, na) == null && v.GetType() != ej.GetType() && na == Clave(v.GetType()) && Fuerte(v) ? Referencia(ej, v.GetType()) ?? na : na;
                        if (!EsSimple(x == null ? null : x.GetType()) || x is DateTime || !Miembros.TieneValor(x) || Miembros.TipoDe(ej, n) == null) continue;
                        // a query option: the kind of query ("sTipo"), or a member no stored row carries
                        if (Miembros.Normal(n) == "tipo" || (!EsClaveNombre(n) && !muestra.Any(f => Miembros.TieneValor(Miembros.Leer(f, n))))) continue;
                        // a Guid no row holds is one the class's constructor made (ActualizacionDatosPDA), not a criterion
                        if (x is Guid && !muestra.Any(f => x.Equals(Miembros.Leer(f, n)))) continue;
                        string nn = n; object xx = x;
                        r.Add(new Filtro { Arg = n, Valor = x, Clave = EsClaveNombre(n), Prueba = f => Coincide(Miembros.Leer(f, nn), xx, EsClaveNombre(nn)) });
                    }
                    continue;
                }
                if (v is DateTime && (DateTime)v != DateTime.MinValue)
                {
                    string a = Miembros.Normal(nombre);
                    bool desde = Regex.IsMatch(a, "ini|desde|inicio|fecha1|fechai$") || (rangoPorOrden && i == fechas[0]);
                    bool hasta = Regex.IsMatch(a, "fin|hasta|fecha2|fechaf$") || (rangoPorOrden && i == fechas[1]);
                    if (desde || hasta)
                    {
                        // both bounds of a range on one date: the member the lower bound names, else the main date
                        string m = ej == null ? null : (desde ? Miembro(ej, nombre, true) : null) ?? FechaPrincipal(ej, muestra);
                        if (m == null) continue;
                        DateTime d = ((DateTime)v).Date;
                        r.Add(new Filtro { Arg = nombre, Valor = v, Prueba = f =>
                        {
                            object g = Miembros.Leer(f, m);
                            if (!(g is DateTime)) return false;
                            return desde ? ((DateTime)g).Date >= d : ((DateTime)g).Date <= d;
                        } });
                        continue;
                    }
                }
                if (Comodin(v) && !(v is bool && (bool)v)) continue;
                if (v is bool)
                {
                    string mb = ej == null ? null : Miembro(ej, nombre, true);
                    if (mb != null && Miembros.TipoDe(ej, mb) == typeof(bool)) r.Add(new Filtro { Arg = nombre, Valor = v, Prueba = f => true.Equals(Miembros.Leer(f, mb)) });
                    continue;
                }
                if (!EsSimple(v.GetType())) continue;
                if (v is string && Miembros.Normal(nombre) == "filtro" && (ej == null || Miembro(ej, nombre, true) == null))
                {   // a free filter: the rows any text of which holds it
                    string fv = ((string)v).Trim();
                    r.Add(new Filtro { Arg = nombre, Valor = v, Prueba = f => Miembros.Nombres(f).Any(n => { string t = Miembros.Leer(f, n) as string; return t != null && t.IndexOf(fv, StringComparison.OrdinalIgnoreCase) >= 0; }) });
                    continue;
                }
                string mm = ej == null ? null : i == porClave ? clave : Miembro(ej, nombre, false, false);
                if (Regex.IsMatch(Miembros.Normal(nombre), "^(max|maximo|top|limite|cantidad)")) continue;
                if (mm == null && ej != null)   // a name that says nothing (p1, date): what "...PorX" names
                    foreach (string pista in pistas)
                    {
                        // else the member its words abbreviate ("UltimoTipoEvento": IdUltTipoEvento), else the shortest code one of its words ends ("Area": CodigoArea; "Recurso": IdRecurso, not IdDocumentoRecurso)
                        string mp = Miembro(ej, pista, false) ?? MiembroAbreviado(ej, Palabras(pista))
                            ?? Palabras(pista).Select(w => Miembros.Nombres(ej).Where(n => n.EndsWith(w, StringComparison.OrdinalIgnoreCase) && EsClaveNombre(n)).OrderBy(n => n.Length).FirstOrDefault()).FirstOrDefault(n => n != null);
                        Type tm = mp == null ? null : Miembros.TipoDe(ej, mp);
                        tm = tm == null ? null : Nullable.GetUnderlyingType(tm) ?? tm;
                        // a member another argument names outright is no hint's target
                        if (mp != null && ps.Any(x => x != ps[i] && !x.IsOut && Miembro(ej, x.Name, false) == mp)) continue;
                        if (mp != null && (tm == typeof(object) || tm == v.GetType() || (tm == typeof(string) && !(v is int || v is long))))
                        { mm = mp; pistas.Remove(pista); break; }
                    }
                if (mm == null && ej != null) mm = Miembro(ej, nombre, false);
                if (mm != null && !muestra.Any(f => Miembros.TieneValor(Miembros.Leer(f, mm))))
                {   // a member no stored row fills gives way to its id ("dependencia": IdDependencia)
                    string id = Miembros.Nombres(ej).FirstOrDefault(n => Miembros.Normal(n) == "id" + Miembros.Normal(mm));
                    if (id != null) mm = id;
                }
                if (mm != null)
                {
                    bool k = EsClaveNombre(mm) || EsClaveNombre(nombre);
                    r.Add(new Filtro { Arg = nombre, Valor = v, Clave = k || mm == clave, Prueba = f => Coincide(Miembros.Leer(f, mm), v, k) });
                    continue;
                }
                if (Miembros.Normal(nombre) == "filtro" && v is string)   // a free filter: rows with a text member holding it
                {
                    string fv = ((string)v).Trim();
                    r.Add(new Filtro { Arg = nombre, Valor = v, Prueba = f => Miembros.Nombres(f).Any(n =>
                        { string g = Miembros.Leer(f, n) as string; return g != null && g.IndexOf(fv, StringComparison.OrdinalIgnoreCase) >= 0; }) });
                    continue;
                }
                if (Miembros.Normal(nombre) == "tipo") continue;   // a query option: the kind of query, no member of the table
                Func<object, bool> union = null;
                foreach (string pista in pistas.Concat(new[] { nombre }))
                    if ((union = Union(p, pista, v)) != null) break;
                if (union != null) r.Add(new Filtro { Arg = nombre, Valor = v, Clave = true, Prueba = union });
                else sinCoincidir = true;
            }
            return r;
        }

        /// <summary>A list whose name ends in a kind the table's rows carry in a type member ("OrganizacionListarAgenciaMaritima":
        /// DescTipoEntidad "AGENCIA MARITIMA"): the rows of that kind.</summary>
        List<object> DeClase(Plan p, List<object> filas)
        {
            string clase = Plano(string.Join(" ", p.Resto));
            if (p.Tipo == null || clase.Length == 0) return filas;
            Func<object, bool> es = f => Miembros.Nombres(f).Any(n =>
            {
                string v = n.IndexOf("Tipo", StringComparison.OrdinalIgnoreCase) >= 0 ? Miembros.Leer(f, n) as string : null;
                return v != null && Plano(v.Trim()) == clase;
            });
            return Tabla(p).Any(es) ? filas.Where(es).ToList() : filas;
        }

        static int Profundidad(Type t)
        {
            int d = 0;
            for (; t != null; t = t.BaseType) d++;
            return d;
        }

        static string FechaPrincipal(object fila, List<object> filas = null)
        {
            if (filas == null || filas.Count == 0) filas = new List<object> { fila };
            var fechas = Miembros.Nombres(fila).Where(n =>
            {
                Type t = Miembros.TipoDe(fila, n);
                return (t == typeof(DateTime) || t == typeof(DateTime?)) && n.IndexOf("fecha", StringComparison.OrdinalIgnoreCase) >= 0;
            }).ToList();
            return fechas.OrderBy(n =>
            {
                string x = Miembros.Normal(n);
                return x == "fechahora" ? 0 : x.StartsWith("fechahora") ? 1 : x == "fecharegistro" || x == "fechatramite" ? 2
                    : Regex.IsMatch(x, "reg|tramite|solicitud|inicio") ? 3 : 4;
            }).ThenByDescending(n => filas.Count(f => Miembros.TieneValor(Miembros.Leer(f, n)))).FirstOrDefault();   // of dates named alike, the one most rows fill
        }

        /// <summary>An argument the table lacks, found in another table that carries the table's key:
        /// rows whose key appears there beside the value.</summary>
        Func<object, bool> Union(Plan p, string arg, object valor)
        {
            if (p.Tipo == null) return null;
            string clave = Clave(p.Tipo);
            if (clave == null) return null;
            var claves = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool hay = false;
            foreach (object f in db.Filas)
            {
                if (p.Tipo.IsInstanceOfType(f) || f is Registro) continue;
                string m = Miembro(f, arg, false);
                if (m == null || Miembros.TipoDe(f, clave) == null) continue;
                Type tm = Miembros.TipoDe(f, m);   // a date ("dFechaRegistEnTabla") joins no value that is not one ("tabla")
                if ((tm == typeof(DateTime) || tm == typeof(DateTime?)) && !(valor is DateTime)) continue;
                hay = true;
                if (Coincide(Miembros.Leer(f, m), valor, true)) claves.Add(Texto(Miembros.Leer(f, clave)));
            }
            if (!hay) return null;
            return f => claves.Contains(Texto(Miembros.Leer(f, clave)) ?? "");
        }

        /// <summary>Rows of the plan's table (rows of a base class read as the class asked for).</summary>
        List<object> Tabla(Plan p)
        {
            List<object> filas = db.De(p.Tipo, p.Tabla);
            if (filas.Count == 0 && p.Tipo != null)
                for (Type b = p.Tipo.BaseType; b != null && b != typeof(object) && filas.Count == 0; b = b.BaseType)
                    filas = db.De(b, null).Where(f => f.GetType() == b).ToList();
            return filas;
        }

        List<object> Buscar(Plan p, ParameterInfo[] ps, object[] args, bool uno, out List<Filtro> filtros, out bool sinCoincidir)
        {
            List<object> filas = Tabla(p);
            filtros = Filtros(p, ps, args, filas, uno, out sinCoincidir);
            IEnumerable<object> r = filas;
            foreach (Filtro f in filtros) { Filtro ff = f; r = r.Where(x => ff.Prueba(x)); }
            return r.ToList();
        }

        // ---------------------------------------------------------------- execution

        public object Ejecutar(MethodInfo m, object[] args)
        {
            lock (db.Cerrojo)
            {
                Plan p = Planear(m, args);
                ParameterInfo[] ps = m.GetParameters();
                Type ret = m.ReturnType;
                object r;
                switch (p.Accion)
                {
                    case Accion.Leer:
                    case Accion.Existe:
                        List<Filtro> filtros;
                        bool sinCoincidir;
                        bool coleccion = ret != typeof(string) && ret != typeof(byte[]) && (typeof(IEnumerable).IsAssignableFrom(ret) || ret == typeof(DataTable) || ret == typeof(DataSet));
                        List<object> filas = Buscar(p, ps, args, !coleccion && ret != typeof(void), out filtros, out sinCoincidir);
                        if (coleccion) filas = DeClase(p, filas);
                        // a single record asked for by arguments that are all empty: none
                        if (ps.Any(x => !x.IsOut) && filtros.Count == 0 && !sinCoincidir && !coleccion) filas.Clear();
                        // a single value whose member an argument names ("...LeerDatoRce(id, tabla, campo)"): that member
                        string nombrado = filas.Count == 0 || coleccion || ret == typeof(bool) || !EsSimple(ret) ? null
                            : Enumerable.Range(0, ps.Length).Where(i => args[i] is string && !filtros.Any(f => f.Arg == ps[i].Name))
                                .Select(i => Miembros.Nombres(filas[0]).FirstOrDefault(n => n.Equals((string)args[i], StringComparison.OrdinalIgnoreCase)))
                                .FirstOrDefault(n => n != null);
                        object leido = nombrado != null ? Miembros.Leer(filas[0], nombrado) : null;
                        if (leido is DateTime && ret == typeof(string))   // a date as text as the screens write dates
                            leido = ((DateTime)leido).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        r = nombrado != null ? Miembros.Convertir(leido, ret) : Dar(ret, filas, p, filtros);
                        // a data change lists with its datum's description (DatoRce)
                        foreach (ModificacionRce c in r as IEnumerable<ModificacionRce> ?? new ModificacionRce[0])
                            if (string.IsNullOrEmpty(c.DescDato)) c.DescDato = db.De<DatoRce>().Where(d => d.IdDato == c.IdDato).Select(d => d.Descripcion).FirstOrDefault();
                        // a procedure read "with all" (a true flag): a copy carrying its person's images
                        if (r is TramiteInm && ((TramiteInm)r).Imagenes == null && args.Any(a => true.Equals(a)))
                        {
                            var t = (TramiteInm)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(r, null);
                            t.Imagenes = db.De<ImagenExtranjero>().Where(i => i.IdPersona == t.IdPersona).ToList();
                            r = t;
                        }
                        // a query (a member set that is no key) answered by a class of counts: the counts
                        if (r == null && Almacen.EsEntidad(ret) && filtros.Any(f => !f.Clave)) r = Cuentas(ret, p, args);
                        break;
                    case Accion.Insertar:
                        r = Insertar(p, ps, args, ret);
                        break;
                    default:
                        r = Cambiar(p, ps, args, ret);
                        break;
                }
                LlenarSalidas(ps, args, p.Accion == Accion.Leer || p.Accion == Accion.Existe ? null : escritas);
                // a state check's or a culmination's outcome report ("Respuesta" OK, else its "Mensaje"): whether the
                // work found or wrote its record
                if (ret == typeof(Dictionary<string, object>) && (p.Accion == Accion.Finalizar || p.Palabras.Contains("Estado")))
                {
                    bool hecho = p.Accion == Accion.Leer || p.Accion == Accion.Existe ? r is IDictionary && ((IDictionary)r).Count > 0 : escritas.Count > 0;
                    r = new Dictionary<string, object> { { "Respuesta", hecho ? "OK" : "ERROR" }, { "Mensaje", hecho ? "" : "No se encontró el registro de " + p.Tabla + "." } };
                }
                return r;
            }
        }

        List<object> escritas = new List<object>();

        /// <summary>Out arguments: after a write, an id-like one gets the new row's key and a number the rows
        /// written; the rest their empty value.</summary>
        void LlenarSalidas(ParameterInfo[] ps, object[] args, List<object> filas)
        {
            for (int i = 0; i < ps.Length; i++)
            {
                if (!ps[i].IsOut || args[i] != null) continue;
                Type t = ps[i].ParameterType.GetElementType();
                if (filas != null && filas.Count > 0 && EsSimple(t) && t != typeof(bool))
                {
                    object k = Miembros.Leer(filas[0], ClaveDe(filas[0]));
                    args[i] = EsClaveNombre(ps[i].Name) || ps[i].Name.IndexOf("row", StringComparison.OrdinalIgnoreCase) >= 0
                        ? Miembros.Convertir(k, t) : Miembros.Convertir(filas.Count, t);
                    if (args[i] != null) continue;
                }
                if (t == typeof(string)) args[i] = "";
                else if (t.IsValueType) args[i] = Activator.CreateInstance(t);
                else if (t != typeof(object) && !t.IsAbstract && !t.IsInterface && !t.IsArray && t.GetConstructor(Type.EmptyTypes) != null && !Almacen.EsEntidad(t))
                    args[i] = Activator.CreateInstance(t);
            }
        }

        object Insertar(Plan p, ParameterInfo[] ps, object[] args, Type ret)
        {
            var nuevas = new List<object>();
            var escalares = Escalares(ps, args);
            bool hayEntidad = false;
            // a new file first: what is registered with it (its procedure, payments, documents) belongs to the procedure it opened
            Expediente abierto = null;
            foreach (object e in args.SelectMany(Entidades).OrderBy(e => e is Expediente ? 0 : 1).ToList())
            {
                hayEntidad = true;
                if (abierto != null && Miembros.TipoDe(e, "NumeroTramite") == typeof(string) && !Miembros.TieneValor(Miembros.Leer(e, "NumeroTramite")))
                    Miembros.Asignar(e, "NumeroTramite", abierto.NumeroTramite);
                nuevas.Add(Guardar(e, escalares, true));
                abierto = abierto ?? nuevas.Last() as Expediente;
            }
            if (!hayEntidad)
            {
                object fila = p.Tipo != null ? Miembros.Nuevo(p.Tipo) : new Registro(p.Tabla);
                foreach (var kv in escalares)
                {
                    string mm = fila is Registro ? kv.Key : Miembro(fila, kv.Key, false);
                    if (mm != null) Miembros.Asignar(fila, mm, kv.Value);
                }
                nuevas.Add(Guardar(fila, null, true));
            }
            // an official document handed back to its caller without a number gets the next of its kind and year
            if (ret == typeof(DocumentoOficial))
                foreach (DocumentoOficial d in nuevas.OfType<DocumentoOficial>().Where(d => string.IsNullOrEmpty(d.NumeroDoc)))
                    d.NumeroDoc = (db.De<DocumentoOficial>().Where(x => x.IdDocumento == d.IdDocumento && x.Ano == d.Ano)
                        .Select(x => { int n; return int.TryParse(new string((x.NumeroDoc ?? "").TakeWhile(char.IsDigit).ToArray()), out n) ? n : 0; }).Max() + 1).ToString("D6");
            Avisar(nuevas);
            escritas = nuevas;
            object primera = nuevas.FirstOrDefault();
            if (ret == typeof(void) || primera == null) return Defecto(ret);
            if (ret == typeof(bool)) return true;
            if (Almacen.EsEntidad(Elemento(ret)) || ret == typeof(DataTable)) return Dar(ret, nuevas, p, null);
            // The new id or number: the key, or the member the name or the return type points at.
            string clave = ClaveDe(primera);
            object valor = clave != null ? Miembros.Leer(primera, clave) : null;
            if (valor == null || Miembros.Convertir(valor, ret) == null || (Nullable.GetUnderlyingType(ret) ?? ret) != (Nullable.GetUnderlyingType(valor.GetType()) ?? valor.GetType()))
            {
                string otro = MiembroDeTipo(primera, ret, p, clave);
                if (otro != null)
                {
                    if (!Miembros.TieneValor(Miembros.Leer(primera, otro))) Miembros.Asignar(primera, otro, NuevaClave(primera, otro));
                    valor = Miembros.Leer(primera, otro);
                }
            }
            return Miembros.Convertir(valor, ret);
        }

        Dictionary<string, object> Escalares(ParameterInfo[] ps, object[] args)
        {
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < ps.Length; i++)
                if (!ps[i].IsOut && args[i] != null && EsSimple(args[i].GetType()) && !EsEstadoForm(args[i]))
                    d[ps[i].Name] = args[i];
            return d;
        }

        /// <summary>Adds fila (or merges it into the stored row with its key); fills key, session and dates.</summary>
        object Guardar(object fila, Dictionary<string, object> escalares, bool agregar)
        {
            if (escalares != null)
                foreach (var kv in escalares)
                {
                    string mm = Miembro(fila, kv.Key, true);
                    if (mm != null && !Miembros.TieneValor(Miembros.Leer(fila, mm))) Miembros.Asignar(fila, mm, kv.Value);
                }
            string clave = ClaveDe(fila);
            if (agregar && !Fuerte(fila) && clave != null && !Miembros.TieneValor(Miembros.Leer(fila, clave)) && Miembros.TipoDe(fila, clave) != typeof(string))
                Miembros.Asignar(fila, clave, NuevaClave(fila, clave));
            object existente = Localizar(fila);
            if (existente != null)
            {
                Miembros.Fusionar(existente, fila);
                return existente;
            }
            if (!agregar) return null;
            if (clave != null && !Miembros.TieneValor(Miembros.Leer(fila, clave))) Miembros.Asignar(fila, clave, NuevaClave(fila, clave));
            Sesion s = sesionActual();
            Registro reg = fila as Registro;
            if (reg != null)   // a free record keeps who and when
            {
                if (s != null && !reg.Campos.ContainsKey("IdSesion")) reg.Campos["IdSesion"] = s.IdSesion;
                if (s != null && !reg.Campos.ContainsKey("IdOperador")) reg.Campos["IdOperador"] = s.IdOperador;
                if (!reg.Campos.ContainsKey("FechaHora")) reg.Campos["FechaHora"] = DateTime.Now;
            }
            foreach (string n in Miembros.Nombres(fila).ToList())
            {
                string x = Miembros.Normal(n);
                Type t = Miembros.TipoDe(fila, n);
                if ((x == "idsesion" || x == "idsesionreg") && s != null && (t == typeof(int) || t == typeof(int?)) && !Miembros.TieneValor(Miembros.Leer(fila, n)))
                    Miembros.Asignar(fila, n, s.IdSesion);
                if ((t == typeof(DateTime) || t == typeof(DateTime?)) && Regex.IsMatch(x, "^(fechahora|fechahorareg|fechahoraaud|fecharegistro|fechahorainicio|fechaaud)$")
                    && !Miembros.TieneValor(Miembros.Leer(fila, n)))
                    Miembros.Asignar(fila, n, DateTime.Now);
                // a date named for a flag the row sets ("dFechaDINEnv" beside bDINEnv = true): when it was set
                else if ((t == typeof(DateTime) || t == typeof(DateTime?)) && x.StartsWith("fecha") && x.Length > 5 && !Miembros.TieneValor(Miembros.Leer(fila, n))
                    && Miembros.Nombres(fila).Any(b => Miembros.Normal(b) == x.Substring(5) && true.Equals(Miembros.Leer(fila, b))))
                    Miembros.Asignar(fila, n, DateTime.Now);
            }
            db.Agregar(fila);
            Etapa(fila, true);
            Expediente ex = fila as Expediente;
            if (ex != null) AbrirTramite(ex);
            return fila;
        }

        /// <summary>A new file (Expediente) opens its procedure: a TramiteInm under a new number, at the first
        /// stage of its procedure type (of a type with no stages listed, the reception desk's).</summary>
        void AbrirTramite(Expediente ex)
        {
            if (string.IsNullOrEmpty(ex.NumeroTramite)) ex.NumeroTramite = (string)NuevaClave(ex, "NumeroTramite");
            if (db.De<Tramite>().Any(t => t.NumeroTramite == ex.NumeroTramite)) return;
            Sesion s = sesionActual();
            int op = s != null ? s.IdOperador : ex.IdUsrReg;
            EtapaTipoTramite primera = db.De<EtapaTipoTramite>().Where(e => e.IdTipoTramite == ex.IdTipoTramite).OrderBy(e => e.Secuencia).FirstOrDefault()
                ?? new EtapaTipoTramite { IdEtapa = Convert.ToInt32(db.De<Parametro>().First(p => p.Nombre == "ID_ETAPA_MESA_PARTES").Valor) };
            TipoTramite tipo = db.De<TipoTramite>().FirstOrDefault(t => t.IdTipoTramite == ex.IdTipoTramite);
            db.Agregar(new TramiteInm
            {
                NumeroTramite = ex.NumeroTramite, IdDependencia = ex.IdDependencia, IdTipoTramite = ex.IdTipoTramite, FechaHora = DateTime.Now,
                FechaHoraReg = DateTime.Now, IdDepOrigen = ex.IdDependencia, IdDepActual = ex.IdDependencia, IdAreaActual = ex.CodigoArea,
                IdUsrDigita = op, IdUsrActual = op, EstadoActual = "P", Nombre = ex.Nombre, Paterno = ex.Paterno, Materno = ex.Materno,
                DescTipoTramite = tipo != null ? tipo.Descripcion : ex.DescripcionTipoTramite, Observaciones = ex.Observaciones,
                IdEtapaActual = primera != null ? primera.IdEtapa : 0
            });
            if (primera != null)
                Guardar(new EtapaTramiteInm
                {
                    NumeroTramite = ex.NumeroTramite, IdEtapa = primera.IdEtapa, IdDependencia = ex.IdDependencia, FechaHoraInicio = DateTime.Now,
                    IdUsrInicia = op, Activo = true, Estado = "I"
                }, null, true);
        }

        /// <summary>The stored row a row sent by the client stands for: same class family and same key.</summary>
        object Localizar(object fila, bool porIds = false)
        {
            string clave = ClaveDe(fila);
            // by a strong key; else (or, for an update sent without its strong key, porIds) by all the id-like members it carries
            bool fuerte = Fuerte(fila) && !(porIds && clave != null && !Miembros.TieneValor(Miembros.Leer(fila, clave)));
            var pares = fuerte ? (clave == null ? new string[0] : new[] { clave })
                : Miembros.Nombres(fila).Where(n => EsClaveNombre(n) && EsSimple(Miembros.TipoDe(fila, n))).ToArray();
            var valores = pares.Select(n => new KeyValuePair<string, object>(n, Miembros.Leer(fila, n))).Where(kv => Miembros.TieneValor(kv.Value)).ToList();
            if (valores.Count == 0 || (fuerte && valores.Count < pares.Length)) return null;
            Registro r = fila as Registro;
            HashSet<object> suplentes = fila is TramiteInm && !Almacen.Detalle(fila.GetType()) ? db.Suplentes() : new HashSet<object>();
            object g = db.Filas.FirstOrDefault(f => f != fila
                && (r != null ? f is Registro && ((Registro)f).Tabla == r.Tabla
                    : suplentes.Contains(f) ? true
                    : Almacen.Detalle(f.GetType()) || Almacen.Detalle(fila.GetType()) ? f.GetType() == fila.GetType()
                    : f.GetType().IsInstanceOfType(fila) || fila.GetType().IsInstanceOfType(f))
                && valores.All(kv => Coincide(Miembros.Leer(f, kv.Key), kv.Value, true)));
            // a row of a base class written as its subclass (a procedure's Prorroga) becomes that subclass, keeping its own members
            if (g != null && r == null && g.GetType() != fila.GetType() && g.GetType().IsInstanceOfType(fila))
            {
                object sub = Miembros.Como(g, fila.GetType());
                db.Filas[db.Filas.IndexOf(g)] = sub;
                g = sub;
            }
            return g;
        }

        /// <summary>Updates, removes or marks the rows the arguments locate, by the verb.</summary>
        object Cambiar(Plan p, ParameterInfo[] ps, object[] args, Type ret)
        {
            var tocadas = new List<object>();
            var escalares = Escalares(ps, args);
            var entidades = args.SelectMany(Entidades).ToList();
            // entities of another class than the table's are links: their key goes into (or out of) the rows
            var enlaces = p.Tipo == null ? new List<object>() : entidades.Where(e => !p.Tipo.IsInstanceOfType(e) && !e.GetType().IsAssignableFrom(p.Tipo)).ToList();
            if (entidades.Count > enlaces.Count) entidades = entidades.Except(enlaces).ToList();
            else enlaces.Clear();
            // "XModificar(X nuevo, X anterior)": the stored record as it was locates, the first holds the new values
            if (p.Accion == Accion.Modificar && entidades.Count == 2 && entidades[0].GetType() == entidades[1].GetType())
            {
                object g = Localizar(entidades[1]) ?? Localizar(entidades[0]);
                if (g != null) Miembros.Fusionar(g, entidades[0]);
                else g = Guardar(entidades[0], null, true);
                tocadas.Add(g);
            }
            else if (entidades.Count > 0)
            {
                foreach (object e in entidades)
                {
                    object g = Localizar(e) ?? (p.Accion == Accion.Modificar ? Localizar(e, true) : null);
                    if (tocadas.Contains(g)) continue;   // (new, previous) sent for one row: the first is written
                    if (g == null && p.Accion == Accion.Modificar) g = Guardar(e, null, true);
                    else if (g != null && p.Accion != Accion.Eliminar && p.Accion != Accion.Desasociar) Miembros.Fusionar(g, e);
                    if (g != null) tocadas.Add(g);
                }
                // a record written for a table the name gives after the verb (a verification's state change):
                // that table's row whose key it carries takes its values too
                if (p.Accion == Accion.Modificar)
                    foreach (object e in entidades)
                        for (int k = 0; k < p.Resto.Length; k++)
                        {
                            Type otra = Resolver(p.Resto.Skip(k).Where(x => !verbos.ContainsKey(x)).ToArray());
                            if (otra == null || otra.IsInstanceOfType(e) || !ClaveInfo(otra).Value || Miembros.TipoDe(e, Clave(otra)) == null) continue;
                            object id = Miembros.Leer(e, Clave(otra));
                            foreach (object f in db.Filas.Where(f => otra.IsInstanceOfType(f) && Coincide(Miembros.Leer(f, Clave(otra)), id, true)).ToList())
                                Miembros.Fusionar(f, e);
                            break;
                        }
                // scalar arguments are the values to set on them
                foreach (object g in tocadas)
                    foreach (var kv in escalares)
                    {
                        string mm = Miembro(g, kv.Key, false);
                        if (mm != null && mm != ClaveDe(g) && p.Accion != Accion.Desasociar) Miembros.Asignar(g, mm, kv.Value);
                    }
            }
            else
            {
                // scalar arguments: the key (or the id-like ones) locate, the rest are values to set
                List<object> filas = Tabla(p);
                object ej = filas.FirstOrDefault(f => f.GetType() == p.Tipo) ?? filas.FirstOrDefault();
                if (ej != null)
                {
                    string clave = ClaveDe(ej);
                    var locs = new List<KeyValuePair<string, string>>();   // arg, member
                    var vals = new List<KeyValuePair<string, string>>();
                    string porResto = p.Accion == Accion.Modificar ? MiembroAbreviado(ej, p.Resto) : null;
                    foreach (var kv in escalares)
                    {
                        string mm = Miembro(ej, kv.Key, false);
                        // a value whose name says nothing goes to the member the words after the verb name
                        if (mm == null && porResto != null && kv.Value != null && Compatible(Miembros.TipoDe(ej, porResto), kv.Value.GetType()))
                        { mm = porResto; porResto = null; vals.Add(new KeyValuePair<string, string>(kv.Key, mm)); continue; }
                        if (mm == null) continue;
                        if (mm == clave) locs.Insert(0, new KeyValuePair<string, string>(kv.Key, mm));
                        else if (EsClaveNombre(mm) && ((p.Accion != Accion.Modificar && p.Accion != Accion.Desasociar) || locs.Count == 0) && !Comodin(kv.Value)) locs.Add(new KeyValuePair<string, string>(kv.Key, mm));
                        else vals.Add(new KeyValuePair<string, string>(kv.Key, mm));
                    }
                    int porClave = locs.Any(l => l.Value == clave) ? -1 : ArgumentoClave(ej, clave, ps, args, filas);
                    if (porClave >= 0)
                    {
                        vals.AddRange(locs);
                        vals.RemoveAll(v => v.Key == ps[porClave].Name);
                        locs = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(ps[porClave].Name, clave) };
                    }
                    if (locs.Count > 0 && locs[0].Value == clave) { vals.AddRange(locs.Skip(1)); locs = locs.Take(1).ToList(); }
                    if (locs.Count > 0)
                    {
                        tocadas = filas.Where(f => locs.All(l => Coincide(Miembros.Leer(f, l.Value), escalares[l.Key], true))).ToList();
                        foreach (object g in tocadas)
                            foreach (var v in vals) Miembros.Asignar(g, v.Value, escalares[v.Key]);
                        // a row named by its key alone, its flag named after the verb ("ActualizarEntregado", "ActualizarImpresion"): set
                        string bandera = vals.Count == 0 && p.Accion == Accion.Modificar && p.Resto.Length == 1 && p.Resto[0].Length >= 6
                            ? Miembros.Nombres(ej).FirstOrDefault(n => Miembros.TipoDe(ej, n) == typeof(bool) && n.StartsWith(p.Resto[0].Substring(0, 6), StringComparison.OrdinalIgnoreCase)) : null;
                        if (bandera != null) foreach (object g in tocadas) Miembros.Asignar(g, bandera, true);
                    }
                }
            }
            foreach (object g in tocadas)
                foreach (object e in enlaces)
                {
                    string k = ClaveDe(e);
                    if (k != null && Miembros.TipoDe(g, k) != null && ClaveDe(g) != k)
                        Miembros.Asignar(g, k, p.Accion == Accion.Desasociar ? null : Miembros.Leer(e, k));
                }
            Sesion s = sesionActual();
            foreach (object g in tocadas)
            {
                switch (p.Accion)
                {
                    case Accion.Eliminar: db.Quitar(g); break;
                    case Accion.Desasociar:
                        // clears what the words after the verb name ("RetirarRepresentante": IdRepresentante...)
                        string quitar = p.Resto.Length > 0 ? p.Resto.Last() : null;
                        var limpiar = quitar == null || enlaces.Count > 0 ? new List<string>()
                            : Miembros.Nombres(g).Where(n => n.IndexOf(quitar, StringComparison.OrdinalIgnoreCase) >= 0 && n != ClaveDe(g)).ToList();
                        foreach (string n in limpiar) Miembros.Asignar(g, n, null);
                        if (limpiar.Count == 0 && enlaces.Count == 0) db.Quitar(g);
                        break;
                    case Accion.Anular:
                        if (!Marcar(g, "Activo", false) & !Marcar(g, "Anulado", true) & !Marcar(g, "Cancelado", true)
                            & !Marcar(g, "bActivo", false) & !Marcar(g, "Estado", "A"))
                            db.Quitar(g);
                        break;
                    case Accion.Activar:
                        Marcar(g, "Activo", true); Marcar(g, "bActivo", true); Marcar(g, "Anulado", false);
                        // a finished stage activated again is open once more (the stage moved back)
                        if (Miembros.Leer(g, "Estado") as string == "F" && Miembros.TipoDe(g, "IdEtapa") != null)
                        { Marcar(g, "Estado", "I"); Marcar(g, "FechaHoraFin", null); Marcar(g, "IdUsrFinaliza", null); }
                        break;
                    case Accion.Finalizar:
                        Marcar(g, "Culminado", true);
                        if (Miembros.Leer(g, "Estado") as string == "I") Marcar(g, "Estado", "F");
                        foreach (string f in new[] { "FechaHoraFin", "FechaFin", "dFechaFin" })
                            if (Miembros.TipoDe(g, f) != null && !Miembros.TieneValor(Miembros.Leer(g, f))) Marcar(g, f, DateTime.Now);
                        if (s != null && Miembros.TipoDe(g, "IdUsrFinaliza") != null) Marcar(g, "IdUsrFinaliza", s.IdOperador);
                        break;
                }
                Etapa(g, p.Accion != Accion.Eliminar);
            }
            Avisar(tocadas);
            escritas = tocadas;
            if (ret == typeof(void)) return null;
            if (ret == typeof(bool)) return tocadas.Count > 0;
            if (ret == typeof(int) || ret == typeof(long)) return Miembros.Convertir(tocadas.Count, ret);
            return Dar(ret, tocadas, p, null);
        }

        /// <summary>The member whose words the given words abbreviate to ("DependenciaOrigen": IdDepOrigen).</summary>
        static string MiembroAbreviado(object fila, string[] palabras)
        {
            if (palabras.Length == 0) return null;
            return Miembros.Nombres(fila).FirstOrDefault(n =>
            {
                string[] w = Palabras(n).Where(x => x != "Id").ToArray();
                return w.Length == palabras.Length && w.Select((x, i) => palabras[i].StartsWith(x, StringComparison.OrdinalIgnoreCase)).All(b => b);
            });
        }

        static bool Marcar(object fila, string miembro, object valor)
        {
            Type t = Miembros.TipoDe(fila, miembro);
            if (t == null || fila is Registro && !((Registro)fila).Campos.ContainsKey(miembro)) return false;
            Miembros.Asignar(fila, miembro, valor);
            return true;
        }

        /// <summary>Stages: a procedure's stage row (NumeroTramite + IdEtapa) starts "I"; the procedure's
        /// current stage follows its latest active stage row.</summary>
        void Etapa(object fila, bool vive)
        {
            if (fila is Registro || Miembros.TipoDe(fila, "IdEtapa") == null || Miembros.TipoDe(fila, "NumeroTramite") == null
                || fila.GetType().Name.IndexOf("Etapa", StringComparison.OrdinalIgnoreCase) < 0 || fila.GetType().Name.IndexOf("Tipo", StringComparison.Ordinal) >= 0)
                return;
            if (vive && Miembros.TipoDe(fila, "Estado") == typeof(string) && string.IsNullOrEmpty(Miembros.Leer(fila, "Estado") as string))
                Miembros.Asignar(fila, "Estado", "I");
            string num = Miembros.Leer(fila, "NumeroTramite") as string;
            TramiteInm t = db.De<TramiteInm>().FirstOrDefault(x => x.NumeroTramite == num);
            if (t == null) return;
            object ultima = db.Filas.Where(f => f.GetType() == fila.GetType() && (f != fila || vive)
                    && Miembros.Leer(f, "NumeroTramite") as string == num && !false.Equals(Miembros.Leer(f, "Activo"))).LastOrDefault();
            if (ultima == null) return;
            int id = Convert.ToInt32(Miembros.Leer(ultima, "IdEtapa"));
            if (t.IdEtapaActual != id) t.IdUltimaEtapa = t.IdEtapaActual;
            t.IdEtapaActual = id;
            Etapa e = db.De<Etapa>().FirstOrDefault(x => x.IdEtapa == id);
            if (e != null) t.sDescEtapa = e.Descripcion;
        }

        void Avisar(IEnumerable<object> filas)
        {
            if (Cambio == null) return;
            foreach (Type t in filas.Where(f => !(f is Registro)).Select(f => f.GetType()).Distinct()) Cambio(t);
        }

        // ---------------------------------------------------------------- results

        static object Defecto(Type t)
        {
            return t == typeof(void) || !t.IsValueType ? null : Activator.CreateInstance(t);
        }

        /// <summary>The result of the return type's shape from the rows found.</summary>
        public object Dar(Type ret, List<object> filas, Plan p, List<Filtro> filtros)
        {
            if (ret == typeof(void)) return null;
            if (p.Ultimo)
            {
                // the latest first: by the rows' main date where they have one, else the last stored
                filas = Enumerable.Reverse(filas).ToList();
                string fecha = filas.Count > 0 && !(filas[0] is Registro) ? FechaPrincipal(filas[0], filas) : null;
                if (fecha != null) filas = filas.OrderByDescending(f => Miembros.Leer(f, fecha) as DateTime? ?? DateTime.MinValue).ToList();
            }
            if (ret == typeof(object)) return filas.FirstOrDefault();
            if (ret == typeof(DataTable)) return Tabla(filas, p);
            if (ret == typeof(DataSet)) { var ds = new DataSet(); ds.Tables.Add(Tabla(filas, p)); return ds; }
            Type el = Elemento(ret);
            if (el == typeof(IList) || el == typeof(ICollection) || el == typeof(IEnumerable)) el = p.Tipo ?? typeof(object);   // a list of no stated class: of the table's
            if (ret != typeof(string) && ret != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(ret))
                // an untyped list (IList) holds the rows of the class the name says, so a grid shows their members
                return Coleccion(ret, (el == typeof(object) || el == ret) && p.Tipo != null ? p.Tipo : el, filas);
            if (Almacen.EsEntidad(ret))
            {
                object f = filas.FirstOrDefault();
                return f == null ? null : Hijas(Miembros.Como(f, ret));
            }
            Type u = Nullable.GetUnderlyingType(ret) ?? ret;
            if (u == typeof(bool)) return filas.Count > 0;
            if (p.Accion == Accion.Existe && (u == typeof(int) || u == typeof(long) || u == typeof(short))) return Miembros.Convertir(filas.Count, ret);
            object fila = filas.FirstOrDefault();
            string clave = fila != null ? ClaveDe(fila) : null;
            string m = fila == null ? null : MiembroDeTipo(fila, ret, p, null, filtros);
            if (m != null) return Miembros.Convertir(Miembros.Leer(fila, m), ret);
            if (u == typeof(int) || u == typeof(long) || u == typeof(decimal) || u == typeof(short))
                return Miembros.Convertir(filas.Count, ret);
            if (u == typeof(string) && fila != null && clave != null) return Texto(Miembros.Leer(fila, clave));
            return Defecto(ret);
        }

        /// <summary>A record's list of another class that it leaves empty (null) is given that class's rows that
        /// carry the record's key (a procedure's images: the images of its number), on a copy of the stored row.</summary>
        object Hijas(object o)
        {
            string clave = ClaveDe(o);
            object valor = clave != null ? Miembros.Leer(o, clave) : null;
            if (!Miembros.TieneValor(valor)) return o;
            object copia = null;
            foreach (PropertyInfo pi in o.GetType().GetProperties())
            {
                Type t = pi.PropertyType;
                if (!pi.CanWrite || !t.IsGenericType || t.GetGenericTypeDefinition() != typeof(List<>) || pi.GetValue(o) != null) continue;
                Type el = t.GetGenericArguments()[0];
                if (!Almacen.EsEntidad(el) || !Miembros.De(el).ContainsKey(clave)) continue;
                copia = copia ?? typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);
                pi.SetValue(copia, Coleccion(t, el, db.De(el, null).Where(r => Equals(Miembros.Leer(r, clave), valor)).ToList()));
            }
            return copia ?? o;
        }

        /// <summary>A summary the returned class is made of: each "Word_Word..._Count" member counts the table's rows
        /// every word describes (a value it names or a state code abbreviating it; "Asig": the asking operator's;
        /// "Fech": dated in the query's range). Null when the class has no counts.</summary>
        object Cuentas(Type ret, Plan p, object[] args)
        {
            var cuentas = Miembros.De(ret).Keys.Where(n => n.EndsWith("_Count") && Miembros.TipoMiembro(ret, n) == typeof(int)).ToList();
            object q = args.FirstOrDefault(a => a != null && ret.IsInstanceOfType(a));
            if (cuentas.Count == 0 || q == null) return null;
            var oper = Miembros.Nombres(q).Where(n => Miembros.Normal(n).Contains("oper")).Select(n => Miembros.Leer(q, n))
                .Where(v => v is int && Miembros.TieneValor(v)).ToList();
            Func<string, DateTime?> fecha = patron => Miembros.Nombres(q).Where(n => Regex.IsMatch(Miembros.Normal(n), patron))
                .Select(n => Miembros.Leer(q, n) as DateTime?).FirstOrDefault(d => d.HasValue);
            DateTime? desde = fecha("^fecha(inicio|ini|desde)$"), hasta = fecha("^fecha(final|fin|hasta)$");
            List<object> filas = Tabla(p);
            object r = Miembros.Nuevo(ret);
            foreach (string c in cuentas)
            {
                string[] palabras = c.Split('_').Where(x => x.Length > 0 && x != "Count").Select(Plano).ToArray();
                Miembros.Asignar(r, c, filas.Count(f => palabras.All(w =>
                {
                    if (w.StartsWith("asig"))
                        return Miembros.Nombres(f).Any(n => Miembros.Normal(n).Contains("oper") && oper.Contains(Miembros.Leer(f, n)));
                    if (w.StartsWith("fech"))
                    {
                        string m = FechaPrincipal(f);
                        DateTime? d = m == null ? null : Miembros.Leer(f, m) as DateTime?;
                        return d.HasValue && (desde == null || d >= desde) && (hasta == null || d < hasta);
                    }
                    return Miembros.Nombres(f).Any(n =>
                    {
                        string v = Miembros.Leer(f, n) as string;
                        if (string.IsNullOrWhiteSpace(v)) return false;
                        v = Plano(v.Trim());
                        return v == w || (v.Length <= 2 && w.StartsWith(v) && Regex.IsMatch(Miembros.Normal(n), "estado|etapa"));
                    });
                })));
            }
            return r;
        }

        /// <summary>Lower case without accents.</summary>
        static string Plano(string s)
        {
            return new string(s.Normalize(NormalizationForm.FormD).Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark).ToArray()).ToLowerInvariant();
        }

        /// <summary>The member of fila a scalar result reads: the words after the verb name it ("ObtenerNombre"),
        /// else one of the result's type named like them, else a name/description.</summary>
        static string MiembroDeTipo(object fila, Type ret, Plan p, string excluir, List<Filtro> filtros = null)
        {
            Type u = Nullable.GetUnderlyingType(ret) ?? ret;
            Func<string, bool> tipoOk = n =>
            {
                Type t = Miembros.TipoDe(fila, n);
                if (t == typeof(object)) return true;
                t = t == null ? null : Nullable.GetUnderlyingType(t) ?? t;
                return t == u || (u == typeof(string) && EsSimple(t)) || (u == typeof(long) && t == typeof(int));
            };
            var usados = new HashSet<string>(filtros == null ? new string[0] : filtros.Select(f => Miembros.Normal(f.Arg)));
            var nombres = Miembros.Nombres(fila).Where(n => n != excluir && tipoOk(n) && !usados.Contains(Miembros.Normal(n))).ToList();
            string resto = Miembros.Normal(string.Concat(p.Resto));
            if (resto.Length > 0)
            {
                string r = nombres.FirstOrDefault(n => Miembros.Normal(n) == resto)
                    ?? nombres.FirstOrDefault(n => resto.Length >= 4 && (Miembros.Normal(n).EndsWith(resto) || resto.EndsWith(Miembros.Normal(n)) && Miembros.Normal(n).Length >= 4));
                if (r != null) return r;
                if (resto == "id") return ClaveDe(fila);
                string ultima = p.Resto.Last();
                r = nombres.FirstOrDefault(n => n.IndexOf(ultima, StringComparison.OrdinalIgnoreCase) >= 0 && ultima.Length >= 4);
                if (r != null) return r;
            }
            if (u == typeof(string))
                return nombres.FirstOrDefault(n => Regex.IsMatch(n, "^(s)?(Nombre|Descripcion|Valor)$", RegexOptions.IgnoreCase));
            if (u == typeof(byte[]) || u == typeof(DateTime)) return nombres.FirstOrDefault();
            return null;
        }

        static object Coleccion(Type ret, Type el, List<object> filas)
        {
            var items = filas.Select(f => Almacen.EsEntidad(el) || el == typeof(object) ? Miembros.Como(f, el) : Miembros.Convertir(Miembros.Leer(f, ClaveDe(f)), el)).ToList();
            if (ret.IsArray)
            {
                Array a = Array.CreateInstance(el, items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                return a;
            }
            if (typeof(IDictionary).IsAssignableFrom(ret) && ret.IsGenericType)
            {
                Type[] ga = ret.GetGenericArguments();
                IDictionary d = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(ga));
                foreach (object x in items)
                {
                    object k = Miembros.Convertir(Miembros.Leer(x, ClaveDe(x)), ga[0]);
                    if (k != null && !d.Contains(k)) d.Add(k, x);
                }
                return d;
            }
            Type concreto = ret.IsInterface || ret.IsAbstract ? typeof(List<>).MakeGenericType(el) : ret;
            object c = Activator.CreateInstance(concreto);
            IList l = c as IList;
            MethodInfo add = l == null ? concreto.GetMethod("Add", new[] { el }) : null;
            foreach (object x in items)
                if (l != null) l.Add(x); else add.Invoke(c, new[] { x });
            return c;
        }

        static DataTable Tabla(List<object> filas, Plan p)
        {
            var dt = new DataTable(p.Tabla);
            var columnas = new List<string>();
            IEnumerable<object> muestras = filas.Count > 0 ? filas : (p.Tipo != null ? new[] { Miembros.Nuevo(p.Tipo) } : new object[0]);
            foreach (object f in muestras)
                foreach (string n in Miembros.Nombres(f))
                {
                    if (dt.Columns.Contains(n)) continue;
                    Type t = Miembros.TipoDe(f, n);
                    if (t == typeof(object)) { object v = Miembros.Leer(f, n); t = v == null ? typeof(string) : v.GetType(); }
                    t = Nullable.GetUnderlyingType(t) ?? t;
                    if (!EsSimple(t) || t.IsEnum) continue;
                    dt.Columns.Add(n, t);
                    columnas.Add(n);
                }
            foreach (object f in filas)
            {
                DataRow r = dt.NewRow();
                foreach (string n in columnas)
                {
                    object v = Miembros.TipoDe(f, n) != null ? Miembros.Leer(f, n) : null;
                    r[n] = v == null ? (object)DBNull.Value : Miembros.Convertir(v, dt.Columns[n].DataType) ?? DBNull.Value;
                }
                dt.Rows.Add(r);
            }
            return dt;
        }
    }
}
