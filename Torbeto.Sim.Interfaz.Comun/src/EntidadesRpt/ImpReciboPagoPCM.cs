/*
 * Declares an empty internal class whose only member is a parameterless constructor, so its
 * instances carry no data.
 */
namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    internal class ImpReciboPagoPCM
    {
        public ImpReciboPagoPCM() { }
    }
}
