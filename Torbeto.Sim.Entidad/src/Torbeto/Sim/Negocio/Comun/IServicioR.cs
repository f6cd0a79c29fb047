using System.Collections.Generic;
using Torbeto.Sim.Entidad.Oblevan;

namespace Torbeto.Sim.Negocio.Comun
{
    public interface IServicioR
    {
        /// <summary>
        /// Returns the registry record for one ID number; the outcome code comes back through
        /// respuestaOblevan, so callers should check it rather than rely on the returned object
        /// alone.
        /// </summary>
        Torbeto.Sim.Entidad.PersonaOblevanII
            consultarPersonaOblevanDNIMN(string DNI, Torbeto.Sim.Entidad.Oblevan.TipoSubConsultaDNI tipoSubConsultaDNI, Torbeto.Sim.Entidad.Oblevan.FormatoFirma formatoFirma, Torbeto.Sim.Entidad.PersonaIdentifica persIdentifica, out Torbeto.Sim.Entidad.Oblevan.TIPORESPUESTARENIEC respuestaOblevan);
            /// <summary>
            /// Name search; nCoincidencias and inicioGrupo shape which page of matches returns.
            /// </summary>
            Torbeto.Sim.Entidad.PersonaOblevanNombres consultarPersonaOblevanNombres(int nCoincidencias, string inicioGrupo, string apellidoPaterno, string apellidoMaterno, string nombres, Torbeto.Sim.Entidad.PersonaIdentifica persIdentifica, out Torbeto.Sim.Entidad.Oblevan.TIPORESPUESTARENIEC respuestaOblevan);
        void enviarEmailSysInformation(string mensaje);
        /// <summary>
        /// Only reports whether the registry link answers.
        /// </summary>
        bool validarConexionOblevan();
        List<string> obtenerLogOblevan();
    }
}
