using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>
    /// The notifications issued for a case (NotificacionListarPorNroTramite), opened from the case
    /// viewer at its current stage.
    /// </summary>
    public class FrmReporteNotificacion : FrmConsultaLista
    {
        public FrmReporteNotificacion(string numeroTramite, int idEtapa)
        {
            this.Text = "Notificaciones del Trámite " + numeroTramite + " (etapa " + idEtapa + ")";
            List<Notificacion> notificaciones = Globales.ServicioRemoto.NotificacionListarPorNroTramite(numeroTramite);
            Mostrar(notificaciones, "NroNotificacion", "Nº Notificación", "FechaHoraEmision", "Emisión", "Sumilla", "Sumilla",
                "Destinatario", "Destinatario", "Direccion", "Dirección", "FechaRecepciona", "Recepción", "Estado", "Estado", "Observaciones", "Observaciones");
        }
    }
}
