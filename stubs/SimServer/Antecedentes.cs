// Stand-in for the application server's background checks: recording a check's outcome
// (updActualizaEstadoVerificacionAntecedentes) keeps the audit record and carries its state and
// remarks to the check it names; the answer is the rows changed. A check in real time
// (getVerificarAntecedentesInm) stands in for the police, penal and judicial services: each source
// answers from the person's active entries in the registry of foreigners barred from procedures
// (ExtranjeroNoTramites) whose reason names it; the check is stored and returned. A person's history
// (AuditoriaEstadoAntecedentesListarPorPersona) is the audit records of the person's checks (nReferencia 0: of all
// of them, else of that check), oldest first; PersonaLeerAnteceLeer gives the person when any check of theirs is
// stored, else an empty Persona.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public sealed class Antecedentes
    {
        readonly Almacen db;

        public Antecedentes(Almacen db) { this.db = db; }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            if (m.Name == "getVerificarAntecedentesInm") { r = Verificar((VerificacionAntecedentesInm)a[0]); return true; }
            if (m.Name == "PersonaLeerAnteceLeer" || m.Name == "AuditoriaEstadoAntecedentesListarPorPersona")
                lock (db.Cerrojo)
                {
                    Guid persona = (Guid)a[0];
                    var checks = db.De<VerificacionAntecedentesInm>().Where(x => x.uIdPersona == persona).Select(x => x.nIdVerificacionAntecedentes).ToList();
                    if (m.Name == "PersonaLeerAnteceLeer")
                        r = checks.Count > 0 ? db.De<Persona>().FirstOrDefault(x => x.IdPersona == persona) ?? new Persona() : new Persona();
                    else
                        r = db.De<AuditoriaEstadoAntecedentesInm>().Where(x => checks.Contains(x.nIdVerificacionAntecedentes)
                            && ((int)a[1] == 0 || x.nIdVerificacionAntecedentes == (int)a[1])).OrderBy(x => x.dFechaHoraRegistra).ToList();
                    return true;
                }
            if (m.Name != "updActualizaEstadoVerificacionAntecedentes") return false;
            var auditoria = (AuditoriaEstadoAntecedentesInm)a[0];
            lock (db.Cerrojo)
            {
                VerificacionAntecedentesInm v = db.De<VerificacionAntecedentesInm>().FirstOrDefault(x => x.nIdVerificacionAntecedentes == auditoria.nIdVerificacionAntecedentes);
                if (v == null) { r = 0; return true; }
                if (auditoria.dFechaHoraRegistra == DateTime.MinValue) auditoria.dFechaHoraRegistra = DateTime.Now;
                db.Agregar(auditoria);
                v.nIdEstadoVerificacion = auditoria.nIdEstadoVerificacion;
                v.sObservaciones = auditoria.sObservaciones;
                r = 1;
            }
            return true;
        }
    
        VerificacionAntecedentesInm Verificar(VerificacionAntecedentesInm v)
        {
            lock (db.Cerrojo)
            {
                var motivos = db.De<ExtranjeroNoTramites>().Where(x => x.bEstado == "A" && (v.uIdPersona != null && x.uIdPersona == v.uIdPersona
                    || x.sPaterno == v.sPrimerApellido && x.sNombre == v.sNombres)).Select(x => (x.bMotivosRestriccion ?? "").ToUpperInvariant()).ToList();
                Func<string, string> estado = fuente => motivos.Any(x => x.Contains(fuente)) ? "CON ANTECEDENTES" : "SIN ANTECEDENTES";
                int id = db.De<VerificacionAntecedentesInm>().Select(x => x.nIdVerificacionAntecedentes).DefaultIfEmpty(0).Max() + 1;
                DateTime ahora = DateTime.Now;
                TramiteInm t = db.De<TramiteInm>().FirstOrDefault(x => x.NumeroTramite == v.sNumeroTramite);
                v.nIdVerificacionAntecedentes = id;
                v.sIdDependencia = t != null ? t.IdDependencia : v.sIdDependencia;
                v.dFechahoraAud = ahora;
                v.bActivo = true;
                v.auditoriaInmJudiciales = new AuditoriaInmJudiciales { nIdAuditoriaJudiciales = id, nIdVerificacionAntecedentes = id, sApepat = v.sPrimerApellido,
                    sApemat = v.sSegundoApellido, sNombres = v.sNombres, dFechaHoraRegistra = ahora, sEstadoVerificacion = estado("JUDICIAL") };
                v.auditoriaInmPenales = new AuditoriaInmPenales { nIdAuditoriaPenales = id, nIdVerificacionAntecedentes = id, sApellidoPaterno = v.sPrimerApellido,
                    sApellidoMaterno = v.sSegundoApellido, sNombre1 = v.sNombres, sNumeroTramite = v.sNumeroTramite, uIdPersona = v.uIdPersona,
                    dFechaHoraRegistra = ahora, sEstadoVerificacion = estado("PENAL") };
                v.auditoriaInmPoliciales = new AuditoriaInmPoliciales { nIdAuditoriaPoliciales = id, nIdVerificacionAntecedentes = id, sPaterno = v.sPrimerApellido,
                    sMaterno = v.sSegundoApellido, sNombre = v.sNombres, sIdDocIdentidad = v.sIdDocIdentidad, sNumDocIdentidad = v.sNumDocIdentidad,
                    dFechaHoraRegistra = ahora, sEstadoVerificacion = estado("POLICIAL"), listaPersonas = new List<AuditoriaInmpolicialDetalle>() };
                bool hallado = new[] { v.auditoriaInmJudiciales.sEstadoVerificacion, v.auditoriaInmPenales.sEstadoVerificacion, v.auditoriaInmPoliciales.sEstadoVerificacion }
                    .Contains("CON ANTECEDENTES");
                v.nIdEstadoVerificacion = hallado ? 1 : 2;
                v.sEstadoVerificacion = hallado ? "CON ANTECEDENTES" : "SIN ANTECEDENTES";
                db.Agregar(v);
                return v;
            }
        }
    }
}
