namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One numbered row of the approved-procedures-by-day report.
    /// </summary>
    public class EtapaTipoTramiteRpt
    {
        public int Item { get; set; }
        public string NumeroTramite { get; set; }
        public string DesTipoTramite { get; set; }
        public string FechaHoraFin { get; set; }
        public string NumeroDoc { get; set; }
    }
}
