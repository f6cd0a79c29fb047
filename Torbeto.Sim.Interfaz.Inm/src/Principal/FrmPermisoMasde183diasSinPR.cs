namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permiso más de 183 días fuera del País: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmPermisoMasde183diasSinPR : FrmTramiteProceso
    {
        public FrmPermisoMasde183diasSinPR()
        {
            this.Text = "Permiso más de 183 días fuera del País";
        }

        public FrmPermisoMasde183diasSinPR(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Permiso más de 183 días fuera del País";
        }
    }
}
