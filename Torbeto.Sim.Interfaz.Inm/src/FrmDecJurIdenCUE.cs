using System;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The person's sworn declaration of identities on a case, under the name the CUE screens open it
    /// by: the screen FrmSolicitudCUEIdentidadesDJ, given the person's full name.
    /// </summary>
    public class FrmDecJurIdenCUE : FrmSolicitudCUEIdentidadesDJ
    {
        public FrmDecJurIdenCUE(string numeroTramite, Guid uIdPersona)
            : base(uIdPersona.ToString(), NombreCompleto(uIdPersona), numeroTramite)
        {
        }

        private static string NombreCompleto(Guid uIdPersona)
        {
            Persona persona = Globales.ServicioRemoto.PersonaLeer(uIdPersona);
            return persona == null ? "" : (persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno).Trim();
        }
    }
}
