/*
 * Ordering comparisons take 0 through 5; string comparisons start at 16, leaving 6–15 unused.
 */
namespace Torbeto.Sim.Comun
{
    public enum TipoComparacion
    {
        Igual = 0,
        Diferente = 1,
        Mayor = 2,
        MayorIgual = 3,
        Menor = 4,
        MenorIgual = 5,
        CadenaParecida = 16, // like
        CadenaContiene = 17,
        CadenaContenida = 18,
    }
}
