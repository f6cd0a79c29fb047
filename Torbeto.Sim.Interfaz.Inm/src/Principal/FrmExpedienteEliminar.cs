/*
 * Turns the inherited process screen into a delete: the base class finds and confirms the case,
 * then Procesar removes it using the current session.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Eliminar Expediente: the case read is deleted.</summary>
    public class FrmExpedienteEliminar : FrmTramiteProceso
    {
        public FrmExpedienteEliminar()
        {
            this.Text = "Eliminar Expediente";
            btnProcesar.Text = "&Eliminar";
        }

        protected override bool Procesar(TramiteInm tramite)
        {
            Globales.ServicioRemoto.TramiteInmEliminar(tramite.NumeroTramite, Globales.UsuarioActual.IdSesion);
            // Returning true makes the base screen mark the case processed and search for it
            // again.
            return true;
        }
    }
}
