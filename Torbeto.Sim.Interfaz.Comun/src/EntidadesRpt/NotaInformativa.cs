/*
 * Holds one person's data for the survey's informative note. The date is held as text, and the
 * single fingerprint as raw bytes named by sNombreHuella.
 */
namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>The data of the survey's informative note (RptEncuesta), with one fingerprint.</summary>
    public class NotaInformativa
    {
        public string sNombreCompleto { get; set; }
        public string sNacionalidad { get; set; }
        public string sNumeroDocumento { get; set; }
        public string sIdDocumento { get; set; }
        public string sVuelo { get; set; }
        public string sPaisProcedencia { get; set; }
        public string dFecha { get; set; }
        public string sNombreHuella { get; set; }
        public byte[] vHuella { get; set; }
    }
}
