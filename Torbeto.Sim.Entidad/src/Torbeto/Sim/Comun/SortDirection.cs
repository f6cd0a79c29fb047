/*
 * No member is 0, so a default value is neither direction.
 */
namespace Torbeto.Sim.Comun
{
    public enum SortDirection
    {
        Ascending = 1,
        Descending = 2,
    }
}
