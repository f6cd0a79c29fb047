using System;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Records on the server that the current user looked at a person's or a procedure's data
    /// (screen, kind "PE" person / "TR" procedure / "CE" card, and the document or procedure
    /// number). The forms that keep the last person and document they recorded pass them by ref:
    /// looking again at the same one records nothing more.
    /// </summary>
    public static class AuditoriaConsultaData
    {
        public static void registrarAuditoriaConsulta(Guid idPersona, string numero, string pantalla, string tipo, string detalle)
        {
            Globales.ServicioRemoto.AuditoriaConsultaRegistrar(idPersona, numero, pantalla, tipo, detalle);
        }

        public static void registrarAuditoriaConsulta(Guid idPersona, string numero, ref Guid idPersonaValidar, string pantalla, string tipo, string detalle)
        {
            if (idPersona == idPersonaValidar)
                return;
            registrarAuditoriaConsulta(idPersona, numero, pantalla, tipo, detalle);
            idPersonaValidar = idPersona;
        }

        public static void registrarAuditoriaConsulta(Guid idPersona, string numero, ref Guid idPersonaValidar, ref string numeroValidar, string pantalla, string tipo, string detalle)
        {
            if (idPersona == idPersonaValidar && numero == numeroValidar)
                return;
            registrarAuditoriaConsulta(idPersona, numero, pantalla, tipo, detalle);
            idPersonaValidar = idPersona;
            numeroValidar = numero;
        }
    }
}
