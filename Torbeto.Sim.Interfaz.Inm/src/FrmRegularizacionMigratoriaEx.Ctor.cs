namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx
    {
        /// <summary>
        /// Opens the screen on a procedure number (the admission screen's "Editar"): with a number,
        /// Load binds the procedure control to it instead of asking the user to search (as
        /// FrmPermisoTemporalPermanencia does).
        /// </summary>
        public FrmRegularizacionMigratoriaEx(string numeroTramite)
        {
            this.numTramite = numeroTramite;
            InitializeComponent();
        }
    }
}
