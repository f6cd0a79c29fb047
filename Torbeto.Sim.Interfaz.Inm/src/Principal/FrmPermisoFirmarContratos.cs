namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permiso para Firmar Contratos: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmPermisoFirmarContratos : FrmTramiteProceso
    {
        public FrmPermisoFirmarContratos()
        {
            this.Text = "Permiso para Firmar Contratos";
        }

        public FrmPermisoFirmarContratos(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Permiso para Firmar Contratos";
        }
    }
}
