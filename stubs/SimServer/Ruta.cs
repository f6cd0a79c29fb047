// Stand-in for the application server's procedure routing: sending a procedure writes a RutaTramite (an
// EventoTramite of the send event) addressed to the office, area and user the call names and makes it the
// procedure's last event; the "sent to" lists read each procedure's last route still unreceived; receiving
// marks that route received and moves the procedure to the receiver; a route is read by its record's key;
// a procedure type's next stage is the one after the given stage in its sequence.
// A PTP procedure's card delivery place is kept in the free table LugarEntregaTramite (number -> place); its
// Interpol records are the AudFichaInterpol rows registered for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public sealed class Ruta
    {
        readonly Almacen db;

        public Ruta(Almacen db) { this.db = db; }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            lock (db.Cerrojo)
            {
                switch (m.Name)
                {
                    case "TramiteInmEnviar":   // (tramites, dependencia, area, idUsuario destino, idMotivo, observacion)
                        Enviar((IEnumerable<TramiteInm>)a[0], (string)a[1], (string)a[2], (int)a[3], (int)a[4], (string)a[5]);
                        return true;
                    case "TramiteInmListarEnviadosAUsuario":
                        {
                            int op = (int)a[0];
                            r = Pendientes(x => x.IdUsrDestino == op);
                            return true;
                        }
                    case "TramiteInmListarEnviadosPorMotivo":
                        {
                            int evento = (int)a[0], motivo = (int)a[1];
                            r = Pendientes(x => x.IdEvento == evento && x.IdMotEve == motivo);
                            return true;
                        }
                    case "RutaTramiteLeer":
                        {
                            int id = (int)a[0];
                            r = db.De<RutaTramite>().FirstOrDefault(x => x.IdEventoTramite == id);
                            return true;
                        }
                    case "EtapaTipoTramiteLeerSiguiente":       // (tipo de trámite, etapa actual): the stage after it
                    case "EtapaTipoTramiteLeerSiguientePROV":
                        {
                            int tipo = (int)a[0], etapa = (int)a[1];
                            List<EtapaTipoTramite> pasos = db.De<EtapaTipoTramite>().Where(x => x.IdTipoTramite == tipo).OrderBy(x => x.Secuencia).ToList();
                            int i = pasos.FindIndex(x => x.IdEtapa == etapa);
                            EtapaTipoTramite sig = i >= 0 && i + 1 < pasos.Count ? pasos[i + 1] : null;
                            Etapa nombre = sig == null ? null : db.De<Etapa>().FirstOrDefault(x => x.IdEtapa == sig.IdEtapa);
                            if (sig != null && string.IsNullOrEmpty(sig.DescEtapa) && nombre != null) sig.DescEtapa = nombre.Descripcion;
                            r = sig;
                            return true;
                        }
                    case "AgregarLugarEntregaPTP":   // (numeroTramite, lugar): where the procedure's card is delivered
                        {
                            string num = (string)a[0];
                            Registro reg = LugarDe(num);
                            if (reg == null) { reg = new Registro("LugarEntregaTramite"); reg.Campos["Id"] = db.Siguiente(); reg.Campos["NumeroTramite"] = num; db.Agregar(reg); }
                            reg.Campos["IdLugarEntregaDep"] = (int)a[1];
                            return true;
                        }
                    case "ObtenerLugarEntrega":   // the place recorded for the procedure; an empty one when none is
                        {
                            Registro reg = LugarDe((string)a[0]);
                            int id = reg == null ? 0 : Convert.ToInt32(reg.Campos["IdLugarEntregaDep"]);
                            r = db.De<LugarEntregaDependencia>().FirstOrDefault(x => reg != null && x.IdLugarEntregaDep == id) ?? new LugarEntregaDependencia();
                            return true;
                        }
                    case "FichaInterpolPorTramite":   // (numeroTramite, requisito, persona): the procedure's Interpol records, latest first
                        {
                            string num = (string)a[0];
                            int requisito = (int)a[1];
                            r = db.De<AudFichaInterpol>().Where(x => x.NumeroTramite == num && x.idRequisito == requisito).Reverse()
                                .Select(x => new FichaInterpol { EstadoDocumento = x.idestadodocumento }).ToList();
                            return true;
                        }
                    case "TramiteInmRecibir":   // (tramites, dependencia, area, idOperador, _)
                        Recibir((IEnumerable<TramiteInm>)a[0], (string)a[1], (string)a[2], (int)a[3]);
                        return true;
                }
            }
            return false;
        }

        Registro LugarDe(string numero)
        {
            return db.De(null, "LugarEntregaTramite").Cast<Registro>().FirstOrDefault(x => x.Campos["NumeroTramite"] as string == numero);
        }

        TramiteInm Tramite(string numero)
        {
            TramiteInm t = db.De<TramiteInm>().FirstOrDefault(x => x.NumeroTramite == numero);
            if (t == null) throw new InvalidOperationException("No existe el trámite " + numero + ".");
            return t;
        }

        RutaTramite Ultima(TramiteInm t)
        {
            return t.IdUltimoEvento == null ? null : db.De<RutaTramite>().FirstOrDefault(x => x.IdEventoTramite == t.IdUltimoEvento.Value);
        }

        List<TramiteInm> Pendientes(Func<RutaTramite, bool> destino)
        {
            return db.De<TramiteInm>().Where(t =>
            {
                RutaTramite x = Ultima(t);
                return x != null && x.FechaRecepcion == null && destino(x);
            }).ToList();
        }

        void Enviar(IEnumerable<TramiteInm> tramites, string dependencia, string area, int idUsuario, int idMotivo, string observacion)
        {
            Parametro p = db.De<Parametro>().FirstOrDefault(x => x.Nombre == "ID_EVENTO_ENVIOEXP");
            int idEvento = p == null ? 0 : Convert.ToInt32(p.Valor);
            Sesion s = Seguridad.Actual;
            foreach (TramiteInm t in tramites.Select(x => Tramite(x.NumeroTramite)).ToList())
            {
                DateTime ahora = DateTime.Now;
                RutaTramite ruta = new RutaTramite
                {
                    IdEventoTramite = db.De<EventoTramite>().Select(x => x.IdEventoTramite).DefaultIfEmpty(0).Max() + 1,
                    NumeroTramite = t.NumeroTramite, IdEvento = idEvento, IdMotEve = idMotivo, FechaEvento = ahora, FechaRegistro = ahora,
                    EstadoTramite = t.EstadoActual, Observaciones = observacion ?? "",
                    IdDepOrigen = t.IdDepActual, IdAreaOrigen = t.IdAreaActual, IdUsrOrigen = s != null ? s.IdOperador : t.IdUsrActual,
                    IdDepDestino = dependencia, IdAreaDestino = area, IdUsrDestino = idUsuario > 0 ? idUsuario : (int?)null,
                    FechaEnvio = ahora
                };
                Describir(ruta);
                db.Agregar(ruta);
                t.IdUltimoEvento = ruta.IdEventoTramite;
                t.IdUltTipoEvento = idEvento;
            }
        }

        void Recibir(IEnumerable<TramiteInm> tramites, string dependencia, string area, int idOperador)
        {
            var pares = tramites.Select(x => Tramite(x.NumeroTramite)).Select(t => new { t, ruta = Ultima(t) }).ToList();
            foreach (var x in pares)
                if (x.ruta == null || x.ruta.FechaRecepcion != null)
                    throw new InvalidOperationException("El trámite " + x.t.NumeroTramite + " no tiene envío pendiente de recepción.");
            foreach (var x in pares)
            {
                x.ruta.FechaRecepcion = DateTime.Now;
                x.ruta.IdUsrDestino = idOperador;
                Describir(x.ruta);
                x.t.IdDepActual = dependencia;
                x.t.IdAreaActual = area;
                x.t.IdUsrActual = idOperador;
            }
        }

        /// <summary>The names the receiving screen shows: event, reason (the send reasons are MotivoTramite
        /// rows), offices, areas (as users carry them) and users.</summary>
        void Describir(RutaTramite r)
        {
            Evento e = db.De<Evento>().FirstOrDefault(x => x.IdEvento == r.IdEvento);
            MotivoTramite m = db.De<MotivoTramite>().FirstOrDefault(x => x.IdMotivoTramite == r.IdMotEve);
            r.EventoDesc = e != null ? e.Descripcion : "";
            r.MotEventoDesc = m != null ? m.Descripcion : "";
            Func<string, string> dep = id => db.De<Dependencia>().Where(x => x.IdDependencia == id).Select(x => x.Nombre).FirstOrDefault();
            Func<string, string> areaDe = id => db.De<Usuario>().Where(x => x.CodigoArea == id && x.NombreArea != null).Select(x => x.NombreArea).FirstOrDefault();
            Func<int?, Usuario> usr = id => db.De<Usuario>().FirstOrDefault(x => x.IdOperador == id);
            r.DescDepOrigen = dep(r.IdDepOrigen);
            r.DescDepDestino = dep(r.IdDepDestino);
            r.DescAreaOrigen = areaDe(r.IdAreaOrigen);
            r.DescAreaDestino = areaDe(r.IdAreaDestino);
            Usuario o = usr(r.IdUsrOrigen), d = usr(r.IdUsrDestino);
            r.NomUsrOrigen = o != null ? o.Nombre : null;
            r.LogUsrOrigen = o != null ? o.Login : null;
            r.NomUsrDestino = d != null ? d.Nombre : null;
            r.LogUsrDestino = d != null ? d.Login : null;
        }
    }
}
