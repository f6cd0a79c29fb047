/*
 * Declares an empty internal class with no members, visible only within this assembly.
 */
namespace Torbeto.Sim.Entidad
{
    class DocumentoRecursoReporte
    {
    }
}
