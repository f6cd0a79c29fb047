namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One applicant of a multi-beneficiary payment summary.
    /// </summary>
    public class FichaPagosMulBenRpt
    {
        public string ApellidosNombre { get; set; }
        public string CalidadMigratoria { get; set; }
    }
}
