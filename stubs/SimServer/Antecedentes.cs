// Stand-in for the application server's background checks: recording a check's outcome
// (updActualizaEstadoVerificacionAntecedentes) keeps the audit record and carries its state and
// remarks to the check it names; the answer is the rows changed.
using System;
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
    }
}
