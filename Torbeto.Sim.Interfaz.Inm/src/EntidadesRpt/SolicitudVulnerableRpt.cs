/*
 * Holds one report row as a flat set of read-write text properties, with no logic or validation of
 * its own.
 */
namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Every property is a string and stays null until set, so values like sDiasTranscurridos and
    /// sEdad hold text, not numbers, and reach this object already formatted.
    /// </summary>
    public class SolicitudVulnerableRpt
    {
        public string sNumeroSolicitud { get; set; }
        public string sFechaSolicitud { get; set; }
        public string sDependencia { get; set; }
        public string sEstado { get; set; }
        public string sDiasTranscurridos { get; set; }
        public string sCondicion { get; set; }
        public string sTipoDoc { get; set; }
        public string sNumeroDoc { get; set; }
        public string sCalidadMigratoria { get; set; }
        public string sSiglaTipoTramite { get; set; }
        public string sNombres { get; set; }
        public string sPaterno { get; set; }
        public string sMaterno { get; set; }
        public string sNacionalidad { get; set; }
        public string sNumeroSgd { get; set; }
        /// <summary>
        /// dFechaSgd is typed as string like the others, so it holds text and no date parsing
        /// applies to it.
        /// </summary>
        public string dFechaSgd { get; set; }
        public string sFechaNacimiento { get; set; }
        public string sSexo { get; set; }
        public string sEdad { get; set; }
        public string sDescripcionTipoSolicitudVulnerable { get; set; }
        public string sDescripcionEtapa { get; set; }
        public string sOperador { get; set; }
        public string sNumeroInforme { get; set; }
        public string sFechaFirma { get; set; }
        public string sIdEstadoSolicitud { get; set; }
    }
}
