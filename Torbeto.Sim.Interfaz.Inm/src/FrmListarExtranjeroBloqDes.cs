using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// History of the blocks and unblocks of a person's background checks
    /// (AuditoriaEstadoAntecedentesListarPorPersona); nReferencia 0 lists all of them.
    /// </summary>
    public class FrmListarExtranjeroBloqDes : FrmConsultaLista
    {
        public FrmListarExtranjeroBloqDes(Persona persona, int nReferencia)
        {
            this.Text = "Historial de Bloqueos - " + (persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno).Trim();
            Mostrar(Globales.ServicioRemoto.AuditoriaEstadoAntecedentesListarPorPersona(persona.IdPersona, nReferencia),
                "dFechaHoraRegistra", "Fecha", "nIdVerificacionAntecedentes", "Verificación", "nIdEstadoVerificacion", "Estado",
                "nIdoperador", "Operador", "sObservaciones", "Observaciones");
        }
    }
}
