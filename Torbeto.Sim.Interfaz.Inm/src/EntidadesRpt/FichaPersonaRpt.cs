namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One person of a procedure as printed in the official letters.
    /// </summary>
    public class FichaPersonaRpt
    {
        public string ApePat { get; set; }
        public string ApeMat { get; set; }
        public string Nombre { get; set; }
        public string Nacionalidad { get; set; }
        public string Pasaporte { get; set; }
    }
}
