/*
 * Flat row type for a report in which every value, dates included, is a string. All formatting
 * therefore happens before the row is built, and the report prints the text as given. A report
 * bound to this type sees its fields by these property names, so renaming a property changes what
 * the report can find.
 */
namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One procedure of the stage report of immigration procedures, with dates already formatted.
    /// </summary>
    public class EtapaTramiteInmRpt
    {
        public string sNumeroTramite { get; set; }
        public string sSiglaTipoTramite { get; set; }
        public string sNombres { get; set; }
        public string sPaterno { get; set; }
        public string sMaterno { get; set; }
        public string sIdDocIdentidad { get; set; }
        public string sNumDocIdentidad { get; set; }
        public string sNacionalidad { get; set; }
        public string sContinente { get; set; }
        public string sNombreOperador { get; set; }
        public string sCalidadMigratoria { get; set; }
        public string sSexo { get; set; }
        /// <summary>
        /// Date and time of the stage's state, already as text; no parsing or sorting by date is
        /// done on this type.
        /// </summary>
        public string sFechaHoraEstadoEtapa { get; set; }
        public string sFechaRecojo { get; set; }
        public string sFechaResolucion { get; set; }
        public string sNumeroResolucion { get; set; }
        public string sAnnoResolucion { get; set; }
        public string sNumeroCEPTP { get; set; }
        public string sTipoSolicitud { get; set; }
        public string sFechaNacimiento { get; set; }
        public string sDepartamento { get; set; }
        public string sDistrito { get; set; }
        public string sProvincia { get; set; }
        public string sDependencia { get; set; }
        public string sJefaturaZonal { get; set; }
        public string sLugarRecojo { get; set; }
        public string sFechaHoraTramite { get; set; }
        /// <summary>
        /// Unlike the others this name has no s prefix, but it is a string like the rest.
        /// </summary>
        public string NumeroPreImpresoCE { get; set; }
    }
}
