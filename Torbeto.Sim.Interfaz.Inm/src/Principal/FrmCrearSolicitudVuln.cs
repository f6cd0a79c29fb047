namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Crear Solicitud por Vulnerabilidad: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCrearSolicitudVuln : FrmTramiteProceso
    {
        public FrmCrearSolicitudVuln()
        {
            this.Text = "Crear Solicitud por Vulnerabilidad";
        }

        public FrmCrearSolicitudVuln(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Crear Solicitud por Vulnerabilidad";
        }
    }
}
