/*
 * An unset value of this type equals Any, since Any = 0.
 */
namespace Torbeto.Sim.Comun
{
    public enum TipoUnion
    {
        Any = 0,
        All = 1,
    }
}
