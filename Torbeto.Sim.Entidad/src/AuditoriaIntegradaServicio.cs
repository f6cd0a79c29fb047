/*
 * Carries one audit record of a service call as serializable auto-properties: identifiers, the
 * sent and received payloads, response codes, and start and end times. There is no constructor, so
 * strings start null, integers at zero and non-nullable dates at DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaIntegradaServicio
    {
        public string sTipo { get; set; }

        public int nIdAuditoriaIntegrada { get; set; }

        public string sTipoServicio { get; set; }

        public string sNombreServicio { get; set; }

        public string sDireccionServicio { get; set; }

        public string sTipoOperacion { get; set; }

        public Nullable<Guid> uIdPersona { get; set; }

        public string sNumeroTramite { get; set; }

        public string sTramaEnvio { get; set; }

        public string sTramaRespuesta { get; set; }

        public string sCodMensRespuesta { get; set; }

        public string sMensRespuesta { get; set; }

        public string sCodigoOperacion { get; set; }

        public string sDataRpta { get; set; }

        public DateTime dFechaInicioConsulta { get; set; }

        /// <summary>
        /// Nullable, so the end time can stay null, while dFechaInicioConsulta always holds a
        /// value, DateTime.MinValue when never set.
        /// </summary>
        public DateTime? dFechaFinConsulta { get; set; }

        public Nullable<int> nIdSesion { get; set; }

        public bool bActivo { get; set; }

        public DateTime dFechaHoraAud { get; set; }

        public int nCodigo { get; set; }

    }
}
