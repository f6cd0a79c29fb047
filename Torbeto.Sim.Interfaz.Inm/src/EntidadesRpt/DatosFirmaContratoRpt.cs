namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Report row for the contract-signature certificate of a work permit; every field is a
    /// preformatted string, so dates arrive already as text.
    /// </summary>
    public class DatosFirmaContratoRpt
    {
        public string sNumeroTramite { get; set; }
        public string sNombres { get; set; }
        public string sFechaNacimiento { get; set; }
        public string sSexo { get; set; }
        public string sEdad { get; set; }
        public string sCalidadMigratoria { get; set; }
        public string sNacionalidad { get; set; }
        public string sTipoDocumento { get; set; }
        public string sNumero { get; set; }
        public string sFechaInicio { get; set; }
        public string sFechaFinal { get; set; }
    }
}
