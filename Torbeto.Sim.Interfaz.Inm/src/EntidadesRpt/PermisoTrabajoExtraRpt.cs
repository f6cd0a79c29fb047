/*
 * Plain data holder with no logic: a parameterless constructor plus auto-properties for one permit
 * record's identifiers, dates, status texts, document image bytes and the holder's names and
 * document numbers.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// No access modifier is given, so the class is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class PermisoTrabajoExtraRpt
    {
        public PermisoTrabajoExtraRpt() { }
        public int idPermiso { get; set; }
        public string uIdPersona { get; set; }
        public string sCedula { get; set; }
        public int nIdCitaVerifica { get; set; }
        /// <summary>
        /// DateTime properties are value types, so any one left unassigned reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dFechaSolicitud { get; set; }
        public string sNumeroEmision { get; set; }
        public string sCodigoVerificacion { get; set; }
        public DateTime dFechaEmision { get; set; }
        public DateTime dFechaFin { get; set; }
        /// <summary>
        /// Reference-typed properties such as this array and the strings stay null until set.
        /// </summary>
        public byte[] vImagenDocumento { get; set; }
        public string bActivo { get; set; }
        public string sEstado { get; set; }
        public string sMotivoRechazo { get; set; }
        public DateTime dFechaRegistro { get; set; }
        public int nIdSesion { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public string sRespuestaSQL { get; set; }
        public string sRespuestaBit { get; set; }
        public string sPaterno { get; set; }
        public string sMaterno { get; set; }
        public string sNombre { get; set; }
        public string sIdDocBeneficiario { get; set; }
        public string sNumDocBeneficiario { get; set; }
    }
}
