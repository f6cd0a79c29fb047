namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Registro de Recurso Administrativo: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmRecursoAdministrativo : FrmTramiteProceso
    {
        public FrmRecursoAdministrativo()
        {
            this.Text = "Registro de Recurso Administrativo";
        }

        public FrmRecursoAdministrativo(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Registro de Recurso Administrativo";
        }
    }
}
