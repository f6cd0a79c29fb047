using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The requisites of a case under review with their state (presented, remedied, observation):
    /// the reviewer record of the case is read and its requisites listed.
    /// </summary>
    public class FrmVisualizadorRequisitoExpediente : FrmConsultaLista
    {
        public FrmVisualizadorRequisitoExpediente(string numeroTramite)
        {
            this.Text = "Requisitos del Expediente " + numeroTramite;
            ExpedienteRevisor expediente = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(numeroTramite);
            if (expediente != null)
                Mostrar(Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(expediente.nIdverifExp), "NomRequisito", "Requisito", "bPresentado", "Presentado",
                    "Subsanado", "Subsanado", "dFechaSubsanacion", "Fecha Subsanación", "sObservacion", "Observación", "sDesDocAdjunto", "Documento");
        }
    }

    /// <summary>The requisites of a visa case under review, as FrmVisualizadorRequisitoExpediente.</summary>
    public class FrmVisualizadorRequisitoExpedienteVisa : FrmVisualizadorRequisitoExpediente
    {
        public FrmVisualizadorRequisitoExpedienteVisa(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Requisitos del Expediente de Visa " + numeroTramite;
        }
    }
}
