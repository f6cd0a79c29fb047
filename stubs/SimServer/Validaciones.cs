// Stand-in for the application server's requirement validations: a review's requirement gets one validation
// (ValidarTramiteInm) holding its documented supports (ValidarTramiteInmDetalle: source, kind of support and
// date), each with its file (ValidarTramiteInmAdjunto); the lists give them joined as ValidacionTramite rows,
// and ListarValidarTramite puts the requirement's validation (its id and state) in its ref argument.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public sealed class Validaciones
    {
        readonly Almacen db;

        public Validaciones(Almacen db) { this.db = db; }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            if (m.Name != "RegistrarValidacionTramite" && m.Name != "ListarValidarTramite" && m.Name != "ListarValidarTramiteAnterior") return false;
            lock (db.Cerrojo)
            {
                if (m.Name == "RegistrarValidacionTramite")
                {
                    var v = (ValidarTramiteInm)a[0];
                    ValidarTramiteInm guardada = db.De<ValidarTramiteInm>().FirstOrDefault(x => x.nidValidacion == v.nidValidacion && v.nidValidacion != 0);
                    if (guardada == null)
                    {
                        v.nidValidacion = db.De<ValidarTramiteInm>().Select(x => x.nidValidacion).DefaultIfEmpty(0).Max() + 1;
                        db.Agregar(guardada = v);
                    }
                    var d = (ValidarTramiteInmDetalle)a[1];
                    if (d == null) return true;
                    d.nidValidacion = guardada.nidValidacion;
                    db.Filas.RemoveAll(x => x is ValidarTramiteInmDetalle && d.nidDetalle != 0 && ((ValidarTramiteInmDetalle)x).nidDetalle == d.nidDetalle);
                    if (d.nidDetalle == 0) d.nidDetalle = db.De<ValidarTramiteInmDetalle>().Select(x => x.nidDetalle).DefaultIfEmpty(0).Max() + 1;
                    db.Agregar(d);
                    var adjunto = (ValidarTramiteInmAdjunto)a[2];
                    if (adjunto != null && adjunto.xDocumento != null)
                    {
                        db.Filas.RemoveAll(x => x is ValidarTramiteInmAdjunto && ((ValidarTramiteInmAdjunto)x).nidDetalle == d.nidDetalle);
                        adjunto.nidDetalle = d.nidDetalle;
                        db.Agregar(adjunto);
                    }
                    return true;
                }
                if (m.Name == "ListarValidarTramiteAnterior")   // the review's validated supports
                {
                    int exp = (int)a[0];
                    r = db.De<ValidarTramiteInm>().Where(x => x.nIdverifExp == exp).SelectMany(Filas).ToList();
                    return true;
                }
                var q = (ValidacionTramite)a[0];
                ValidarTramiteInm val = db.De<ValidarTramiteInm>().FirstOrDefault(x => x.nIdDetRequisito == q.nIdDetRequisito && x.nIdverifExp == q.nIdverifExp && x.nIdRequisito == q.nIdRequisito);
                var dada = new ValidacionTramite { nIdDetRequisito = q.nIdDetRequisito, nIdverifExp = q.nIdverifExp, nIdRequisito = q.nIdRequisito };
                if (val != null)
                {
                    dada.nidValidacion = val.nidValidacion;
                    dada.sidEstadoValidacion = val.sidEstadoValidacion;
                    dada.sNumeroTramite = val.sNumeroTramite;
                    dada.dFechaValidacion = val.dFechaValidacion;
                }
                a[1] = dada;
                r = val == null ? new List<ValidacionTramite>() : Filas(val).ToList();
                return true;
            }
        }

        /// <summary>A validation's supports, each with its source's and support kind's names and its file.</summary>
        IEnumerable<ValidacionTramite> Filas(ValidarTramiteInm v)
        {
            ExpedienteRevisorDetalle req = db.De<ExpedienteRevisorDetalle>().FirstOrDefault(x => x.nIdDetRequisito == v.nIdDetRequisito);
            foreach (ValidarTramiteInmDetalle d in db.De<ValidarTramiteInmDetalle>().Where(x => x.nidValidacion == v.nidValidacion))
            {
                FuenteValidacion fuente = db.De<FuenteValidacion>().FirstOrDefault(x => x.nIdFuente == d.nIdFuente);
                Documento sustento = db.De<Documento>().FirstOrDefault(x => x.IdDocumento == d.sIdTipoSustento);
                ValidarTramiteInmAdjunto adjunto = db.De<ValidarTramiteInmAdjunto>().FirstOrDefault(x => x.nidDetalle == d.nidDetalle);
                yield return new ValidacionTramite
                {
                    nidValidacion = v.nidValidacion, nIdDetRequisito = v.nIdDetRequisito, nIdverifExp = v.nIdverifExp, nIdRequisito = v.nIdRequisito,
                    desRequisito = req != null ? req.NomRequisito : null, dFechaValidacion = d.dFechaValidacion, sidEstadoValidacion = v.sidEstadoValidacion,
                    sNumeroTramite = v.sNumeroTramite, nidDetalle = d.nidDetalle, dFechaDocumento = d.dFechaDocumento, nIdFuente = d.nIdFuente,
                    desFuente = fuente != null ? fuente.sDescripcion : null, sIdTipoSustento = d.sIdTipoSustento,
                    desSustento = sustento != null ? sustento.Descripcion : null, xDocumento = adjunto != null ? adjunto.xDocumento : null
                };
            }
        }
    }
}
