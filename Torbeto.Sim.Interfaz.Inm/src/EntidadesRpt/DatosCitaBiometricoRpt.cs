/*
 * Holds the text fields of one biometric appointment for a report: procedure number, names, birth
 * date, document type and number, procedure description, office and appointment dates.
 */
namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    class DatosCitaBiometricoRpt
    {
        public DatosCitaBiometricoRpt()
        {
        }

        public string sNumeroTramite { get; set; }
        public string sNombres { get; set; }
        public string sFechaNacimiento { get; set; }
        public string sTipoDocumento { get; set; }
        public string sNumero { get; set; }
        public string sDescripcionTramite { get; set; }
        public string sDependencia { get; set; }
        public string sFechaCita { get; set; }
        public string sFechaHorarioCita { get; set; }
    }
}
