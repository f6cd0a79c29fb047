using System.Collections.Generic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Alert shown when the person already has denied ("D") or dismissed ("S") cases: the person's
    /// name and the list of their cases with their states.
    /// </summary>
    public class FrmPersonAlerta : FrmConsultaLista
    {
        public FrmPersonAlerta(List<TramiteInm> tramites, Persona persona)
        {
            this.Text = "Alerta - Trámites denegados: " + (persona == null ? "" : (persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno).Trim());
            Mostrar(tramites, "NumeroTramite", "Nº Trámite", "IdTipoTramite", "Tipo Trámite", "FechaHora", "Fecha", "EstadoActual", "Estado");
        }
    }
}
