namespace Torbeto.Sim.Entidad
{
    public partial class EtapaTramiteInm
    {
        /// <summary>Stage ids read by number (FrmVisualizarExpediente reads the representative from stage 11).</summary>
        public enum EnumEtapaTramiteInm
        {
            AgregarRepresentante = 11
        }
    }
}
