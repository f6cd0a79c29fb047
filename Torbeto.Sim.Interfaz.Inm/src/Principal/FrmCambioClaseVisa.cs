using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cambio de Clase de Visa: the migratory-quality change screen on type-59 procedures; the new class is
    /// stored as the procedure's CambioCalMig record (as FrmCedulaNotificacionVisa reads it).
    /// </summary>
    public class FrmCambioClaseVisa : FrmCambioCalidadMigratoria
    {
        public FrmCambioClaseVisa()
        {
            TipoTramite = TipoTramiteIMN.CAMCLAVISA;
            this.Text = "Cambio de Clase de Visa";
        }

        public FrmCambioClaseVisa(string numeroTramite) : base(numeroTramite)
        {
            TipoTramite = TipoTramiteIMN.CAMCLAVISA;
            this.Text = "Cambio de Clase de Visa";
        }
    }
}
