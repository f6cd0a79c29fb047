using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Review of a vulnerability request opened from the V2 lists (FrmListarSolicitudVulnerableV2,
    /// FrmListarSolicitudVulnerableFirma): the same screen as FrmSolicitudVulnerable — the request,
    /// its stages, persons, documents and report — for the request as the V2 service returned it.
    /// </summary>
    public class FrmSolicitudVulnerableV2 : FrmSolicitudVulnerable
    {
        public FrmSolicitudVulnerableV2(SolicitudVulnerable soli) : base(soli)
        {
            this.Name = "FrmSolicitudVulnerableV2";
        }
    }
}
